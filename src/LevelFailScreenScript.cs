/*
 * Handles the level fail screen's two buttons. Restart logs the mode and level, then reloads
 * gameplay1. Home saves orders and scores through gameManagerHandler, then loads MainMenu with the
 * main menu hint.
 */
using UnityEngine;
using Soomla.Store;
using System.Timers;
public class LevelFailScreenScript : ScreenScript
{
    public GameManager gameManagerHandler;
    public void restart()
    {
        ConsoliGSSUtills.logScreen(GameManager.instance.gameMode + " " + GameManager.instance.levelNo + " restarted");
        Application.LoadLevel("gameplay1");
    }

    public void home()
    {
        gameManagerHandler.saveOrdersServedAndScores();
        PlayerPrefs.SetString(PlayerPrefsTags.WhatToLoad, PlayerPrefsTags.MAINMENU);
        Application.LoadLevel("MainMenu");
    }
}
