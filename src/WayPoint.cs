/*
 * When a collider tagged with target enters this trigger, it sends PassWayPoint to the receiver
 * set earlier through SetReceiver and SetTarget.
 */
using UnityEngine;

public class WayPoint : MonoBehaviour {
    GameObject receiver;
    string target;

    void OnTriggerEnter(Collider col) {
        if (col.tag == target)
            receiver.SendMessage("PassWayPoint");
    }

    void SetReceiver(GameObject obj) {
        receiver = obj;
    }

    void SetTarget(string target) {
        this.target = target;
    }
}
