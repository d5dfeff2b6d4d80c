using System.Collections;
using UnityEngine;

/// <summary>
/// One cell of a block: its colour, the outline shown while the block is dragged, a short glow and
/// the fall off the screen after a win.
/// </summary>
public class Tile : MonoBehaviour
{
    public GameObject m_Outline;
    public float m_Gravity = 20f;

    private Block m_Block;
    private int m_Row;
    private int m_Col;
    private bool m_IsDropping;
    private float m_Speed;

    void Update()
    {
        if (m_IsDropping)
        {
            m_Speed += m_Gravity * Time.deltaTime;
            transform.position += new Vector3(0, -m_Speed * Time.deltaTime, 0);
            // The screen's bottom edge is at y -9.6.
            if (transform.position.y < -11)
            {
                m_IsDropping = false;
            }
        }
    }

    public void SetTileInfo(Block block, int row, int col)
    {
        m_Block = block;
        m_Row = row;
        m_Col = col;
    }

    /// <summary>
    /// Colours are 1-based, m_TrisColors 0-based.
    /// </summary>
    public void SetColor(int color)
    {
        GetComponent<SpriteRenderer>().color = Singleton<GameConfig>.Instance.m_TrisColors[color - 1];
    }

    public void ShowOutline(bool value)
    {
        m_Outline.SetActive(value);
    }

    public void Glow()
    {
        StartCoroutine(coGlow());
    }

    IEnumerator coGlow()
    {
        SpriteRenderer sr = GetComponent<SpriteRenderer>();
        Color color = sr.color;
        sr.color = new Color(1, 1, 1, color.a);
        yield return Yielders.Get(0.1f);
        sr.color = color;
    }

    public void Drop()
    {
        m_Speed = 0;
        m_IsDropping = true;
    }

    public void StopMove()
    {
        m_IsDropping = false;
    }
}
