using UnityEngine;

/// <summary>
/// A tip panel, closed by its button.
/// </summary>
public class TipScreenScript : ScreenScript {
}
