using UnityEngine;

/// <summary>
/// State that lives across scenes: the chosen shape as count (1 tree, 2 star, 3 butterfly) and its
/// flags, and where the current drag started. One object serves the whole run.
/// </summary>
public class GameManager
{
    public static readonly GameManager Instance = new GameManager();

    public int count;
    public bool shape1;
    public bool shape2;
    public bool shape3;
    public Vector3 is_old_position;
}
