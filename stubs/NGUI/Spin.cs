// Part of the stand-in for the NGUI widget kit: turns its object steadily, frame by frame.
using UnityEngine;

public class Spin : MonoBehaviour
{
    [SerializeField] Vector3 rotationsPerSecond = new Vector3(0f, 0f, 0.1f);

    void Update()
    {
        transform.Rotate(rotationsPerSecond * (360f * Time.deltaTime));
    }
}
