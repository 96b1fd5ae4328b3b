/*
 * Drives a lightning effect from the Light and AudioSource on the same object. Each cycle waits 5
 * s, plays the thunder, and flickers the intensity through fixed values for 1.3 s. It then waits
 * 15 s in darkness, so a full cycle takes 21.3 s and repeats for as long as the object lives.
 */
using UnityEngine;
using System.Collections;

public class Tempestade : MonoBehaviour {
    private Light light;
    private AudioSource trovao;
    
    void Start(){
        light = GetComponent<Light>();
        trovao = GetComponent<AudioSource>();
        StartCoroutine("Raio");    
    }

    IEnumerator Raio()
    {
        while (true)
        {
            yield return new WaitForSeconds(5f);
            trovao.Play();
            light.intensity = 0.3f;
            yield return new WaitForSeconds(0.1f);
            light.intensity = 0.1f;
            yield return new WaitForSeconds(0.2f);
            light.intensity = 0.2f;
            yield return new WaitForSeconds(0.1f);
            light.intensity = 0.5f;
            yield return new WaitForSeconds(0.2f);
            light.intensity = 0f;
            yield return new WaitForSeconds(0.5f);
            light.intensity = 0.1f;
            yield return new WaitForSeconds(0.2f);
            light.intensity = 0f;
            // The light ends each flash at intensity 0, which is where this long pause starts.
            yield return new WaitForSeconds(15f);
        }
    }

   
}
