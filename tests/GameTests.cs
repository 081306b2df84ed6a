/*
 * Drives the game through the console player with text commands and checks each result by finding
 * objects by name in the scene. Play builds a new Player, loads the Lobby scene and runs every
 * command in order through Step, so each sequence starts from the title screen. At, Engine,
 * ShowsBoard and AssertPiecesHome then read positions, the GameEngine component and button colours
 * back from SceneManager.liveObjects. That list and Application.quitRequested are static, so what
 * one Play call leaves there stays visible to later calls.
 */
using System.Threading;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Plays the game the way the console player does, and reads each result back from the scene.
public class GameTests
{
    static Player Play(params string[] commands)
    {
        // The commands run in the order given: start, then map 1, reaches the board before any
        // cell such as 1 1 is picked.
        Player player = new Player();
        player.Load("Lobby");
        foreach (string command in commands)
        {
            player.Step(command);
        }
        return player;
    }

    static (int x, int y) At(string name)
    {
        // GameObject.Find returns the first live object whose name matches exactly, or null when
        // none does.
        return Player.Cell(GameObject.Find(name));
    }

    static GameEngine Engine()
    {
        // Gets the board tables from the first component on that object that is a GameEngine.
        return GameObject.Find("GameEngine").GetComponent<GameEngine>();
    }

    static bool ShowsBoard(Player player, char[,] boardcolor)
    {
        // Button keys are "x y" with 1-based coordinates while the table is 0-based, so button "2
        // 3" is checked against boardcolor[1, 2]; the first mismatch returns false.
        for (int x = 1; x <= 4; x++)
        {
            for (int y = 1; y <= 4; y++)
            {
                if (Player.Colour(player.buttons[x + " " + y]) != boardcolor[x - 1, y - 1])
                {
                    return false;
                }
            }
        }
        return true;
    }

    static void AssertPiecesHome(Player player)
    {
        foreach (string name in Player.pieceNames)
        {
            (int x, int y) cell = At(name);
            // Black pieces belong on row 1 and the others on row 4. Character 6 of a name such as
            // Black_B or white_R is its colour letter, here B or R, and it must match the button
            // the piece stands on.
            Assert.Equal(name.StartsWith("Black") ? 1 : 4, cell.y);
            Assert.Equal(name[6], Player.Colour(player.buttons[cell.x + " " + cell.y]));
        }
    }

    [Fact]
    public void TitleStartsOrQuits()
    {
        Assert.Equal("ChoosetheMap", Play("start").sceneName);
        Assert.False(Application.quitRequested);
        Play("exit");
        Assert.True(Application.quitRequested);
    }

    [Fact]
    public void MapChooserOpensTheChosenBoardOrGoesBack()
    {
        Player player = Play("start", "map 3");
        Assert.Equal("MainGameScene", player.sceneName);
        // All 16 buttons must match the third table.
        Assert.True(ShowsBoard(player, Engine().boardcolor3));

        player = Play("start", "random");
        GameEngine game = Engine();
        char[][,] boards = { game.boardcolor1, game.boardcolor2, game.boardcolor3, game.boardcolor4, game.boardcolor5, game.boardcolor6, game.boardcolor7 };
        // The random choice can't be predicted, so a match with any of the seven tables passes.
        Assert.Contains(boards, board => ShowsBoard(player, board));

        Assert.Equal("Lobby", Play("start", "back").sceneName);
    }

    [Fact]
    public void SetUpPutsPiecesHomeAndHidesPointerAndCanvas()
    {
        Player player = Play("start", "map 1");
        AssertPiecesHome(player);
        // An x of 0 is how these tests read the pointer as being off the board.
        Assert.Equal(0, At("pointer").x);
        Assert.False(GameObject.Find("canvas").activeSelf);
    }

    [Fact]
    public void FirstPickIsOnlyOnRowOne()
    {
        Player player = Play("start", "map 1", "2 2");
        Assert.Equal(0, At("pointer").x);
        player.Step("3 1");
        Assert.Equal((3, 1), At("pointer"));
        player.Step("3 2");
        Assert.Equal((3, 2), At("Black_G"));
    }

    [Fact]
    public void MovesGoAlongRowOrColumnAndNotPastPieces()
    {
        Player player = Play("start", "map 1", "1 1", "2 2", "1 4");
        Assert.Equal((1, 1), At("Black_B"));
        player.Step("1 2");
        Assert.Equal((1, 2), At("Black_B"));
        Assert.Equal(At("white_R"), At("pointer"));
        player.Step("3 2");
        Assert.Equal((3, 2), At("white_R"));
        Assert.Equal(At("Black_Y"), At("pointer"));
        player.Step("1 1");
        Assert.Equal((4, 1), At("Black_Y"));
    }

    [Fact]
    public void MoveSoundPlaysForOneSecond()
    {
        Player player = Play("start", "map 1", "1 1", "1 2");
        Assert.Single(Player.SoundObjects());
        Assert.Equal(At("Black_B"), Player.Cell(Player.SoundObjects()[0]));
        // Waiting 1100 ms outlasts the one-second Destroy delay. Removal happens only in a frame,
        // so Frame is called after the wait.
        Thread.Sleep(1100);
        player.Frame();
        Assert.Empty(Player.SoundObjects());
    }

    [Fact]
    public void BlockedPieceLosesTheGame()
    {
        Play("start", "map 1", "1 1", "1 2", "3 3", "3 2", "1 3");
        Assert.True(GameObject.Find("canvas").activeSelf);
        Assert.Equal("White Win~~", GameObject.Find("canvas").GetComponent<Text>().text);

        Play("start", "map 1", "1 1", "1 2", "3 2", "4 3", "3 4", "1 1");
        Assert.True(GameObject.Find("canvas").activeSelf);
        Assert.Equal("Black Win~~", GameObject.Find("canvas").GetComponent<Text>().text);
    }

    [Fact]
    public void RestartSetsUpTheSameBoardAgain()
    {
        Player player = Play("start", "map 1", "1 1", "1 2", "3 3", "3 2", "1 3", "restart");
        AssertPiecesHome(player);
        Assert.False(GameObject.Find("canvas").activeSelf);
        Assert.True(ShowsBoard(player, Engine().boardcolor1));
        // Cell 4 4 is not on row 1, so the pointer stays off the board, as it does for a first
        // pick.
        player.Step("4 4");
        Assert.Equal(0, At("pointer").x);
    }

    [Fact]
    public void BackLeavesTheGameForTheMapChooser()
    {
        Assert.Equal("ChoosetheMap", Play("start", "map 1", "back").sceneName);
    }
}
