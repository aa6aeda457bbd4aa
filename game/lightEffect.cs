/*
 * Shows two lens flares only while the player is within 65 units of this object, and hides them
 * otherwise.
 */
using UnityEngine;

public class lightEffect : MonoBehaviour
{
    private void Start()
    {
        this.flare1 = this.light1.GetComponent<LensFlare>();
        this.flare2 = this.light2.GetComponent<LensFlare>();
        // The flares start dark, and Update raises them to 0.6 once the player comes into range.
        this.flare1.brightness = 0f;
        this.flare2.brightness = 0f;
    }

    private void Update()
    {
        float distance = Vector3.Distance(this.player.position, base.transform.position);
        // A distance of exactly zero counts as out of range, so a player standing on this object's
        // position hides the flares.
        if (distance > 0f && distance < 65f)
        {
            this.flare1.gameObject.SetActive(true);
            this.flare2.gameObject.SetActive(true);
            this.flare1.brightness = 0.6f;
            this.flare2.brightness = 0.6f;
        }
        else
        {
            this.flare1.gameObject.SetActive(false);
            this.flare2.gameObject.SetActive(false);
        }
    }

    public GameObject light1;

    public GameObject light2;

    public Transform player;

    private LensFlare flare1;

    private LensFlare flare2;
}
