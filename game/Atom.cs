/*
 * Moves an object upward while spinning it about z at random speeds. Once it rises above y = 10,
 * it jumps back to y = -10 and z = 19, at an x within 0.25 of its starting x, with new speeds.
 */
using UnityEngine;

public class Atom : MonoBehaviour
{
    private float m_Origin;
    private float m_RotateSpeed = 10f;
    private float m_SpeedUp = 0.5f;
    // Start is called before the first frame update
    void Start()
    {
        m_Origin = transform.position.x;
        RandomSpeed();
    }

    // Update is called once per frame
    void Update()
    {
        transform.rotation *= Quaternion.Euler(0, 0, m_RotateSpeed * Time.deltaTime);
        transform.position += new Vector3(0, m_SpeedUp * Time.deltaTime, 0);
        if (transform.position.y > 10)
        {
            ResetRun();
        }
    }

    void ResetRun()
    {
        RandomSpeed();
        transform.position = new Vector3(Random.Range(m_Origin - 0.25f, m_Origin + 0.25f), -10, 19);
    }

    private void RandomSpeed()
    {
        // Spin is 5 to 15 degrees per second and rise is 0.25 to 0.5 units per second. The integer
        // Random.Range(0, 2) returns 0 or 1, so the spin direction flips half the time.
        m_RotateSpeed = Random.Range(5f, 15f);
        m_SpeedUp = Random.Range(0.25f, 0.5f);
        if (Random.Range(0, 2) == 0)
            m_RotateSpeed = -m_RotateSpeed;
    }
}
