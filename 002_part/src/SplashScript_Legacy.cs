/*
 * For each particle whose energy is above the emitter's maxEnergy, this spawns a splash at the
 * particle's position, destroys it after half a second, sets the particle's energy to 0 and
 * assigns the array back to the emitter.
 */
using UnityEngine;

public class SplashScript_Legacy : MonoBehaviour
{

    public Transform splash;

    public void LateUpdate()
    {
        Particle[] splashParts = GetComponent<ParticleEmitter>().particles;
        
        for(int i = 0; i < GetComponent<ParticleEmitter>().particleCount; i++)
        {
            if(splashParts[i].energy > GetComponent<ParticleEmitter>().maxEnergy)
            {
                Transform t = (Transform)Instantiate(splash, splashParts[i].position, Quaternion.identity);
                splashParts[i].energy = 0;
                
                Destroy(t.gameObject, 0.5f);
            }
            
        }
        GetComponent<ParticleEmitter>().particles = splashParts;
    }
}
