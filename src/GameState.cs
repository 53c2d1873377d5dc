/// <summary>
/// States of a game session, numbered 0 to 10 in declaration order.
/// </summary>
public  enum GameState
    {
        Playing = 0,
        Highscore,
        GameOver,
        Pause,
        Win,
        WaitForPopup,
        WaitAfterClose,
        BlockedGame,
        Tutorial,
        PreTutorial,
        WaitForChicken
    }
