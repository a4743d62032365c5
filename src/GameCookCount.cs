using UnityEngine;

/// <summary>
/// Shows the cook count, the dishes cooked in the current combo, as the cook combo shows its own
/// number: up to two digit sprites made from preCookCombo, here the cook count's digits.
/// </summary>
public class GameCookCount : GameCookCombo {
}
