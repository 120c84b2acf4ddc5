/*
 * Runs a gift box's opening sequence after it first lands. The first collision plays a sound and
 * starts PlayAnimation. After 0.5 s, PlayAnimation plays the box animation, turns off the child
 * collider and removes the Rigidbody. AddPrize then waits another 0.8 s and spawns a prize at the
 * box position, about 1.3 s after landing. Once the animation stops, Update plays the TweenScale,
 * and TweenFinish destroys the box.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class eGiftBoxAnimation : MonoBehaviour {

    private bool animationOn;
    /// <summary>
    /// Set on the first hit so that later collisions do not restart the sequence.
    /// </summary>
    private bool isCollision;

    private List<GameObject> childsOfGameobject = new List<GameObject>();

    void OnCollisionEnter(Collision collision)
    {
        if (!isCollision)
        {
            cAudio.PlaySound(cAudio.Sound.dropBox);
            StartCoroutine("PlayAnimation");
            isCollision = true;
        }
    }

    void Update()
    {

        if (!this.GetComponent<Animation>().isPlaying && animationOn)
        {
            this.gameObject.GetComponent<TweenScale>().Play(true);

        }
    }

    IEnumerator PlayAnimation() {
        yield return new WaitForSeconds(0.5f);
        this.gameObject.GetComponent<Animation>().Play();
        this.gameObject.transform.GetChild(0).GetComponent<MeshCollider>().enabled = false;
        Destroy(this.gameObject.GetComponent<Rigidbody>());
        animationOn = true;
        StartCoroutine("AddPrize");
    }

    IEnumerator AddPrize()
    {
        yield return new WaitForSeconds(0.8f);
        cBanker.doRecordCoins = true;
        cSpawner.AddPrize(this.gameObject.transform.position,false);
    }

    List<GameObject> GetAllBoxComponents(GameObject box) {
       List<GameObject> Items = new List<GameObject>();
        Items.Add(box);
        foreach (Transform child in box.transform) {
            Items.Add(child.gameObject);
            if (child.childCount > 0)
            {
                Items.Add(child.GetChild(0).gameObject);
            }
        }
        return Items;
    }

    public void TweenFinish()
    {
        animationOn = false;
        Destroy(this.gameObject);
    }
}
