/*
 * Picks one of three clips at random at start, and again whenever the source stops playing. Tracks
 * therefore follow each other in random order, and the same one can come twice in a row.
 */
using UnityEngine;

public class MusicMam : MonoBehaviour {

    public AudioSource music;

    public AudioClip Song1;
    public AudioClip Song2;
    public AudioClip Song3;

    public int SongToPlay;
	// Use this for initialization
	void Start () {
        music = GetComponent<AudioSource>();
        // The integer overload of Random.Range excludes its upper bound, so the result is 1, 2 or
        // 3 and exactly one branch runs.
        SongToPlay = Random.Range(1, 4);
        if (SongToPlay == 1)
        {
            music.clip = Song1;
            music.Play();

        }

        if (SongToPlay == 2)
        {
            music.clip = Song2;
            music.Play();

        }
        if (SongToPlay == 3)
        {
            music.clip = Song3;
            music.Play();
        }
        

    }
	
	// Update is called once per frame
	void Update () {

        if(music.isPlaying == false)
        {
            SongToPlay = Random.Range(1, 4);
            if (SongToPlay == 1)
            {
                music.clip = Song1;
                music.Play();
            }

            if (SongToPlay == 2)
            {
                music.clip = Song2;
                music.Play();
            }
            if (SongToPlay == 3)
            {
               music.clip = Song3;
               music.Play();
            }

        }
	
	}
}
