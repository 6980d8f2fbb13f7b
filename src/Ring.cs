/*
 * On any collision, shakes the objects named ring1 and goalnet1 vertically by 0.1 through iTween;
 * the score does not change.
 */
using System;
using UnityEngine;

[Serializable]
public class Ring : MonoBehaviour
{

    public Ring()
    {
    }

    public virtual void Start()
    {
    }

    public new virtual void Update()
    {
    }

    public new virtual void OnCollisionEnter2D(Collision2D collision)
    {
        UnityEngine.GameObject obj = UnityEngine.GameObject.Find("ring1");
        iTween.ShakePosition(obj, iTween.Hash("y", -0.1f));

        UnityEngine.GameObject gNet = UnityEngine.GameObject.Find("goalnet1");
        iTween.ShakePosition(gNet, iTween.Hash("y", -0.1f));
    }

    public new virtual void Main()
    {
    }
}
