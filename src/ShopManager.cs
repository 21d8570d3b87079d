/*
 * Opens a shop menu and frees the cursor while a "Player" collider is inside this trigger. It
 * closes the menu and locks the cursor again on exit. UI buttons call PurchasItem, which spends
 * KeepTrack.Money and sets flags in ItemsManager.items.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShopManager : MonoBehaviour {
    public GameObject UIShopMenu;
    public Text moneyUI;
	
	// Use this for initialization
	void Start () {
        // Shows the balance once at start; after that, only purchases here refresh the text.
        moneyUI.text = string.Empty + KeepTrack.Money;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag ("Player"))
        {
            UIShopMenu.SetActive (true);
            Cursor.lockState = CursorLockMode.None;
            Cursor.visible = true;
        }
    }

    void OnTriggerExit(Collider other)
    {
        if (other.CompareTag("Player"))
        {
            UIShopMenu.SetActive(false);
            Cursor.lockState = CursorLockMode.Locked;
            Cursor.visible = false;
        }
    }

    /// <summary>
    /// Reasserts the unlocked, visible cursor on every physics step while the player stays inside.
    /// </summary>
    void OnTriggerStay(Collider other)
    {
        if (other.CompareTag("Player"))
        {
            
            Cursor.lockState = CursorLockMode.None;
            Cursor.visible = true;
        }
    }

    /// <summary>
    /// Item 1 sets flag index 0 and item 2 sets index 1. Other item numbers do nothing.
    /// </summary>
    public void PurchasItem (int Item)
    {
        // Item 1 costs 50 and item 2 costs 40; with less money, nothing is bought.
        if (Item == 1 && KeepTrack.Money >= 50)
        {
            KeepTrack.Money -= 50;
            moneyUI.text = string.Empty + KeepTrack.Money; 
            ItemsManager.items[0] = true;

        }
        else if (Item == 2 && KeepTrack.Money >= 40)
        {
            KeepTrack.Money -= 40;
            moneyUI.text = string.Empty + KeepTrack.Money;
            ItemsManager.items[1] = true;
        }

    }
}
