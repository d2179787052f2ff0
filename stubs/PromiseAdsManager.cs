// Stand-in for the ads manager (PromiseAdsManager, GameState): no ad network here; it prints what would show.
using UnityEngine;

public enum GameState { MENU, GAME_PLAY, LEVEL_COMPLETE, LEVEL_FAIL }

public class PromiseAdsManager
{
    public static readonly PromiseAdsManager Instance = new PromiseAdsManager();

    public void ShowAd(GameState state) { Debug.Log("[ads] the " + state + " ad would show"); }
    public void ShowMoreGamesNew() { Debug.Log("[ads] more games would open"); }
}
