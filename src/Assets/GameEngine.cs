/*
 * Runs a two-player game on a 4x4 grid of coloured cells. Each side has one piece per colour, and
 * the colour of the cell a piece stops on decides which opposing piece must move next. Start picks
 * a colour layout, then initGame tints the cell buttons, places both rows of pieces and wires each
 * button to its clickbuttonX_Y handler. A handler takes the mover's piece of the required colour
 * and, on a clear straight path, calls move_the_piece to update the grid, set the next colour,
 * flip the turn and move the pointer. Update's endGame call announces a winner.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// All game state lives in this component's fields, most of them assigned in the Inspector. Cell
/// coordinates are 1-based, with X counting columns left to right and Y counting rows bottom to
/// top, and every grid array is indexed [X-1, Y-1].
/// </summary>
public class GameEngine : MonoBehaviour
{
    /// <summary>
    /// Piece is a value type, so setblackpiece, setwhitepiece and move_the_piece work on copies and
    /// return them. Callers must assign the result back to the field, or the X and Y changes are
    /// lost.
    /// </summary>
    [System.Serializable]public struct Piece
    {
        /// <summary>
        /// Scene object for the piece; because it is a reference, moving its transform takes effect
        /// even through a copy of the struct.
        /// </summary>
        public GameObject piece;
        /// <summary>
        /// X and Y are the piece's cell, 1 to 4, kept in step with the board grid and with the
        /// object's screen position.
        /// </summary>
        public int X;
        public int Y;
        /// <summary>
        /// One of 'R', 'B', 'Y' or 'G', set by initGame and compared against boardcolor and
        /// thisterm_color_move.
        /// </summary>
        public char  color;
    }

    /// <summary>
    /// Seven fixed colour layouts. Each inner brace group is one X column read from Y=1 upward, so
    /// boardcolor1[0,*] is B,R,G,Y for column 1. In every layout each colour appears once in each
    /// column and once in each row, so setblackpiece and setwhitepiece find exactly one cell for
    /// each colour in rows Y=1 and Y=4.
    /// </summary>
    public char[,] boardcolor1 = new char[4,4]{{'B','R','G','Y'},{'R','B','Y','G'},{'G','Y','B','R'},{'Y','G','R','B'}};
    /// <summary>
    /// Layouts 2 and 3 share the first two columns with layout 1 and differ only in columns 3 and
    /// 4.
    /// </summary>
    public char[,] boardcolor2 = new char[4,4]{{'B','R','G','Y'},{'R','B','Y','G'},{'G','Y','R','B'},{'Y','G','B','R'}};
    public char[,] boardcolor3 = new char[4,4]{{'B','R','G','Y'},{'R','B','Y','G'},{'Y','G','R','B'},{'G','Y','B','R'}};
    /// <summary>
    /// Layouts 4 to 7 change the bottom row itself (the first letter of each group), so black's
    /// starting order differs from layouts 1 to 3, which all begin B, R, G, Y.
    /// </summary>
    public char[,] boardcolor4 = new char[4,4]{{'G','R','B','Y'},{'B','G','Y','R'},{'R','Y','G','B'},{'Y','B','R','G'}};
    public char[,] boardcolor5 = new char[4,4]{{'G','R','B','Y'},{'B','G','Y','R'},{'Y','B','R','G'},{'R','Y','G','B'}};
    public char[,] boardcolor6 = new char[4,4]{{'B','G','Y','R'},{'G','R','B','Y'},{'Y','B','R','G'},{'R','Y','G','B'}};
    public char[,] boardcolor7 = new char[4,4]{{'R','G','B','Y'},{'G','B','Y','R'},{'B','Y','R','G'},{'Y','R','G','B'}};
    /// <summary>
    /// Active layout, set by chooseboard to a reference to one of the seven arrays above rather
    /// than a copy. Every colour lookup in this class reads it.
    /// </summary>
    public char[,] boardcolor = new char[4,4];
    /// <summary>
    /// Occupancy grid shared by both sides: 1 where any piece stands, 0 where empty. beblocked and
    /// cannotmove read it, and in this class only initGame and move_the_piece write it.
    /// </summary>
    public int[,] board = new int[4,4];
    /// <summary>
    /// Reset to 0 by initGame and flipped by move_the_piece after a completed move. The click
    /// handlers and endGame use it to pick which side's four pieces to consult.
    /// </summary>
    public int change_term;//0:black move 1:white move
    /// <summary>
    /// Prefab copied with Instantiate at the moved piece's position after every completed move.
    /// </summary>
    public GameObject sound;
    /// <summary>
    /// Marker placed over the piece that must move next; only its piece object's transform is used.
    /// </summary>
    public Piece pointer;
    public Piece Black_Y;
    public Piece Black_B;
    public Piece Black_R;
    public Piece Black_G;
    public Piece white_Y;
    public Piece white_B;
    public Piece white_R;
    public Piece white_G;
    /// <summary>
    /// Result overlay, hidden by initGame and shown by endGame, with canvasText holding the winner
    /// message.
    /// </summary>
    public GameObject canvas;
    public Text canvasText;
    /// <summary>
    /// Restart is wired to Restartgame once, in Start.
    /// </summary>
    [SerializeField]
    public Button Restart;
    /// <summary>
    /// Cell buttons follow the pattern BX_Y, with X the column and Y the row. initGame tints each
    /// one to its boardcolor cell and attaches clickbuttonX_Y.
    /// </summary>
    [SerializeField]
    public Button B1_1;
    [SerializeField]
    public Button B1_2;
    [SerializeField]
    public Button B1_3;
    [SerializeField]
    public Button B1_4;
    [SerializeField]
    public Button B2_1;
    [SerializeField]
    public Button B2_2;
    [SerializeField]
    public Button B2_3;
    [SerializeField]
    public Button B2_4;
    [SerializeField]
    public Button B3_1;
    [SerializeField]
    public Button B3_2;
    [SerializeField]
    public Button B3_3;
    [SerializeField]
    public Button B3_4;
    [SerializeField]
    public Button B4_1;
    [SerializeField]
    public Button B4_2;
    [SerializeField]
    public Button B4_3;
    [SerializeField]
    public Button B4_4;
    /// <summary>
    /// Colour the side to move must play, taken from the cell where the last piece stopped. '0'
    /// means the game has just started and no colour exists yet; only the Y=1 handlers act on it,
    /// using the first click to choose black's opening piece.
    /// </summary>
    public char thisterm_color_move = '0';
    /// <summary>
    /// Sets boardcolor from the map number held in choosetheMap.mapNo, which this class only reads.
    /// </summary>
    public void chooseboard()
    {
        int whichmap = 0;
        // Map number 8 selects a layout at random.
        if(choosetheMap.mapNo == 8)
        {
            // The int overload of Random.Range excludes its upper bound, so whichmap is 0 to 6,
            // covering exactly the seven layouts.
            whichmap = Random.Range(0,7);
        }
        else
        {
            // Any value other than 0 to 6 matches none of the branches below, leaving boardcolor
            // as it was.
            whichmap = choosetheMap.mapNo;
        }
        // Index 0 to 6 selects boardcolor1 to boardcolor7; the array reference is assigned, not
        // copied.
        if(whichmap == 0)
        boardcolor = boardcolor1;
        if(whichmap == 1)
        boardcolor = boardcolor2;
        if(whichmap == 2)
        boardcolor = boardcolor3;
        if(whichmap == 3)
        boardcolor = boardcolor4;
        if(whichmap == 4)
        boardcolor = boardcolor5;
        if(whichmap == 5)
        boardcolor = boardcolor6;
        if(whichmap == 6)
        boardcolor = boardcolor7;
    }
    /// <summary>
    /// chooseboard must run before initGame, because change_color and the piece placement both read
    /// boardcolor.
    /// </summary>
    void Start()
    {
        chooseboard();
        initGame();
        // Attached here rather than in initGame, so only Start adds this listener.
        Restart.onClick.AddListener(Restartgame);
    }
    /// <summary>
    /// Polls for a finished game every frame rather than after each move.
    /// </summary>
    void Update()
    {
        endGame();
    }
    
    /// <summary>
    /// Loads the scene named ChoosetheMap; SceneManager.LoadScene by name needs that scene listed
    /// in the build settings.
    /// </summary>
    public void BackToChooseMap()
    {
        SceneManager.LoadScene("ChoosetheMap");
    }
    /// <summary>
    /// Tints one cell button for the 1-based cell (x, y) by looking up boardcolor[x-1, y-1].
    /// </summary>
    public Button change_color(Button button, int x, int y)
    {
        // A character other than R, B, Y or G matches no branch and leaves the image colour
        // untouched.
        if(boardcolor[x-1,y-1] == 'R')
        button.GetComponent<Image>().color = new Color32(255,0,0,255);
        else if(boardcolor[x-1,y-1] == 'B')
        button.GetComponent<Image>().color = new Color32(0,80,255,255);
        else if(boardcolor[x-1,y-1] == 'Y')
        button.GetComponent<Image>().color = new Color32(249,255,0,255);
        else if(boardcolor[x-1,y-1] == 'G')
        button.GetComponent<Image>().color = new Color32(0,245,29,255);
        // Returns the same button reference, so initGame's reassignment of each field keeps it
        // unchanged.
        return button;
    }

    /// <summary>
    /// Places a white piece on the top row. It scans X from 1 to 4 for the cell in row Y=4 whose
    /// colour equals the piece's colour, then sets X and the screen position; Y must already be 4.
    /// Example with boardcolor1: row 4 reads Y, G, R, B, so white_R stops at i=2, giving X=3 and
    /// screen x = -150 + 100*2 = 50.
    /// </summary>
    public Piece setwhitepiece(Piece piece)
    {
        for(int i = 0; i < 4; i++)
        {
            // boardcolor[i,3] is column i+1 in row Y=4.
            if(piece.color == boardcolor[i,3])
            {
                // Screen coordinates put cells 100 units apart around the origin: columns at x =
                // -150, -50, 50 and 150, and the top row at y = 150.
                piece.piece.gameObject.transform.position = new Vector3(-150+100*i, 150f, 0f);
                piece.X = i+1;
                
                // Stops at the first match; the seven layouts hold each colour once per row, so
                // there is no second one.
                break;
            }
            
        }
        // If no cell matched, X and the position are left as they were.
        return piece;
    }
    /// <summary>
    /// Mirror of setwhitepiece for black, on row Y=1 (index 0) at screen y = -150. Example with
    /// boardcolor1: row 1 reads B, R, G, Y, so Black_R lands at i=1, giving X=2 and screen x = -50.
    /// </summary>
    public Piece setblackpiece(Piece piece)
    {
        for(int i = 0; i < 4; i++)
        {
           
            // boardcolor[i,0] is column i+1 in row Y=1.
            if(piece.color == boardcolor[i,0])
            {
               
                
                piece.piece.gameObject.transform.position = new Vector3(-150+100*i, -150f, 0f);
                // Y is not touched here; initGame sets it to 1 beforehand.
                piece.X = i+1;
                break;
            }
            
        }
        // Returns the updated copy for the caller to store.
        return piece;
    }
    /// <summary>
    /// Resets to the opening position on the current boardcolor. It hides the result overlay,
    /// clears the turn state, tints and wires the sixteen buttons, places all eight pieces and
    /// rebuilds the occupancy grid. Restartgame calls it again without calling chooseboard, so a
    /// restart keeps the same layout.
    /// </summary>
    void initGame()
    {   
        canvas.SetActive(false);
        // Back to '0' so only the Y=1 buttons respond until black picks a piece.
        thisterm_color_move = '0';
        // Black moves first after every reset.
        change_term = 0;
        
        // Parks the pointer at x = -250, one cell-width left of column 1, at row 1's height, so no
        // piece is marked before the opening choice.
        pointer.piece.transform.position = new Vector3(-250,-150f,0f);
        // Each button is tinted from its own cell of boardcolor and then bound to the handler that
        // carries the same coordinates.
        B1_1 = change_color(B1_1,1,1);
        B1_1.onClick.AddListener(clickbutton1_1);
        B1_2 = change_color(B1_2,1,2);
        B1_2.onClick.AddListener(clickbutton1_2);
        B1_3 = change_color(B1_3,1,3);
        B1_3.onClick.AddListener(clickbutton1_3);
        B1_4 = change_color(B1_4,1,4);
        B1_4.onClick.AddListener(clickbutton1_4);

        // Column 2, rows 1 to 4.
        B2_1 = change_color(B2_1,2,1);
        B2_1.onClick.AddListener(clickbutton2_1);
        B2_2 = change_color(B2_2,2,2);
        B2_2.onClick.AddListener(clickbutton2_2);
        B2_3 = change_color(B2_3,2,3);
        B2_3.onClick.AddListener(clickbutton2_3);
        B2_4 = change_color(B2_4,2,4);
        B2_4.onClick.AddListener(clickbutton2_4);

        // Column 3, rows 1 to 4.
        B3_1 = change_color(B3_1,3,1);
        B3_1.onClick.AddListener(clickbutton3_1);
        B3_2 = change_color(B3_2,3,2);
        B3_2.onClick.AddListener(clickbutton3_2);
        B3_3 = change_color(B3_3,3,3);
        B3_3.onClick.AddListener(clickbutton3_3);
        B3_4 = change_color(B3_4,3,4);
        B3_4.onClick.AddListener(clickbutton3_4);

        // Column 4, rows 1 to 4.
        B4_1 = change_color(B4_1,4,1);
        B4_1.onClick.AddListener(clickbutton4_1);
        B4_2 = change_color(B4_2,4,2);
        B4_2.onClick.AddListener(clickbutton4_2);
        B4_3 = change_color(B4_3,4,3);
        B4_3.onClick.AddListener(clickbutton4_3);
        B4_4 = change_color(B4_4,4,4);
        B4_4.onClick.AddListener(clickbutton4_4);

        //first setting
        Black_R.Y =1;
        // Black_R.Y is set to 1 on the line above. Colour and Y must both be in place before
        // setblackpiece, which only looks up X by colour.
        Black_R.color = 'R';
        // Together, the four black board writes fill all of row Y=1, indices [0..3,0], whichever X
        // each piece lands on, because the four black pieces occupy every cell of that row.
        board[0,0] = 1;
        // Stored back because Piece is a struct.
        Black_R = setblackpiece(Black_R);
        Black_B.Y =1;
        Black_B.color = 'B';
        board[1,0] = 1;
        Black_B = setblackpiece(Black_B);
        Black_Y.Y = 1;
        Black_Y.color = 'Y';
        board[2,0] = 1;
        Black_Y = setblackpiece(Black_Y);
        Black_G.Y = 1;
        Black_G.color = 'G';
        board[3,0] = 1;
        Black_G = setblackpiece(Black_G);




        // White pieces start on row Y=4 and are placed the same way, through setwhitepiece.
        white_R.Y =4;
        white_R.color = 'R';
        // These four writes likewise cover the whole of row Y=4, indices [0..3,3].
        board[3,3] = 1;
        white_R = setwhitepiece(white_R);
        white_B.Y =4;
        white_B.color = 'B';
        board[0,3] = 1;
        white_B = setwhitepiece(white_B);
        white_Y.Y = 4;
        white_Y.color = 'Y';
        board[1,3] = 1;
        white_Y = setwhitepiece(white_Y);
        white_G.Y = 4;
        white_G.color = 'G';
        board[2,3] = 1;    
        white_G = setwhitepiece(white_G);

        //init board
        for(int i = 0; i < 4 ; i ++)
        {
            // Clears rows Y=2 and Y=3 in every column. Rows 1 and 4 are set above, so on a restart
            // this erases occupancy left by earlier moves.
            for(int j = 1; j < 3; j++)
            {
                board[i,j] = 0;
            }
        }
        
    }
    /// <summary>
    /// Reports whether a piece is boxed in: true when every neighbouring cell on the board (left,
    /// right, below, above) is occupied. A move travels in a straight line through empty cells and
    /// may not land on a piece, so a boxed-in piece has no legal move. Corners have two neighbours,
    /// edge cells three and inner cells four. Example: a piece at (1,1) is tested on board[1,0] and
    /// board[0,1]; at the start board[1,0] is 1 but board[0,1] is 0, so the result is false.
    /// </summary>
    public bool cannotmove(Piece piece)
    {
        // Column 1 has no left neighbour, so only the right one is checked along X.
        if(piece.X==1)
        {
            if(piece.Y == 1)
            {
                // An expression like piece.X-1+1 is the array index of the cell one step right;
                // piece.Y-1+1 is one step up.
                if(board[piece.X-1+1,piece.Y-1] == 1 && board[piece.X-1,piece.Y-1+1] == 1)
                return true;
            }
            else if(piece.Y == 4)
            {
                // Top-left corner: the right neighbour and the cell below.
                if(board[piece.X-1+1,piece.Y-1] == 1 && board[piece.X-1,piece.Y-1-1] == 1)
                return true;
            }
            else
            {
                // Left edge in rows 2 and 3: right, above and below.
                if(board[piece.X-1+1,piece.Y-1] == 1 && board[piece.X-1,piece.Y-1+1] == 1 && board[piece.X-1,piece.Y-1-1] == 1)
                return true;
            }
            
        }
        else if(piece.X == 4)
        {
            // Column 4 has no right neighbour; piece.X-1-1 is the index of the cell to the left.
            if(piece.Y == 1)
            {
                if(board[piece.X-1-1,piece.Y-1] == 1 && board[piece.X-1,piece.Y-1+1] == 1)
                return true;
            }
            else if(piece.Y == 4)
            {
                // Top-right corner: left and below.
                if(board[piece.X-1-1,piece.Y-1] == 1 && board[piece.X-1,piece.Y-1-1] == 1)
                return true;
            }
            else
            {
                // Right edge in the middle rows: left, above and below.
                if(board[piece.X-1-1,piece.Y-1] == 1 && board[piece.X-1,piece.Y-1+1] == 1 && board[piece.X-1,piece.Y-1-1] == 1)
                return true;
            }
        }
        else
        {
            // Columns 2 and 3 have neighbours on both sides.
            if(piece.Y == 1)
            {
                // Bottom edge: right, above and left, since there is no row below.
                if(board[piece.X-1+1,piece.Y-1] == 1 &&  board[piece.X-1,piece.Y-1+1] == 1 && board[piece.X-1-1,piece.Y-1] == 1)
                return true;
            }
            else if(piece.Y == 4)
            {
                // Top edge: right, below and left.
                if(board[piece.X-1+1,piece.Y-1] == 1 && board[piece.X-1,piece.Y-1-1] == 1 && board[piece.X-1-1,piece.Y-1] == 1)
                return true;
            }
            else
            {
                // Inner cell: all four neighbours must be filled.
                if(board[piece.X-1+1,piece.Y-1] == 1 && board[piece.X-1,piece.Y-1+1] == 1 && board[piece.X-1,piece.Y-1-1] == 1 && board[piece.X-1-1,piece.Y-1] == 1)
                return true;
            }
        }
        // Any empty neighbour leaves at least one direction open.
        return false;

    }
    /// <summary>
    /// Ends the game when the piece that the side to move must play cannot move. It takes that
    /// side's piece whose colour equals thisterm_color_move and tests it with cannotmove. Only that
    /// one piece matters, even if the side's other pieces could still move. Before the first click
    /// thisterm_color_move is '0', which matches no piece colour, so nothing is tested.
    /// </summary>
    void endGame()
    {
        // change_term picks the side whose forced piece is examined.
        if(change_term == 0)//black means last term is white
        {
            // Each side has one piece of each colour, so at most one of these branches runs.
            if(thisterm_color_move == Black_B.color)
            {
                if(cannotmove(Black_B) == true)
                {
                    // Black's forced piece is stuck, so white is declared the winner. Update
                    // repeats this every frame while the piece stays stuck.
                    canvasText.text = "White Win~~";
                    canvas.SetActive(true);
                }
            }
            else if(thisterm_color_move == Black_Y.color)
            {
                if(cannotmove(Black_Y) == true)
                {
                    canvasText.text = "White Win~~";
                    canvas.SetActive(true);
                }
            }
            else if(thisterm_color_move == Black_R.color)
            {
                if(cannotmove(Black_R) == true)
                {
                    canvasText.text = "White Win~~";
                    canvas.SetActive(true);
                }
            }
            else if(thisterm_color_move == Black_G.color)
            {
                if(cannotmove(Black_G) == true)
                {
                    canvasText.text = "White Win~~";
                    canvas.SetActive(true);
                }
            }
        }
        else //white means last term is black
        {
            // The same checks run for white's forced piece after black has moved.
            if(thisterm_color_move == white_B.color)
            {
                if(cannotmove(white_B) == true)
                {
                    // White's forced piece is stuck, so black is declared the winner.
                    canvasText.text = "Black Win~~";
                    canvas.SetActive(true);
                }
            }
            else if(thisterm_color_move == white_Y.color)
            {
                if(cannotmove(white_Y) == true)
                {
                    canvasText.text = "Black Win~~";
                    canvas.SetActive(true);
                }
            }
            else if(thisterm_color_move == white_R.color)
            {
                if(cannotmove(white_R) == true)
                {
                    canvasText.text = "Black Win~~";
                    canvas.SetActive(true);
                }
            }
            else if(thisterm_color_move == white_G.color)
            {
                if(cannotmove(white_G) == true)
                {
                    canvasText.text = "Black Win~~";
                    canvas.SetActive(true);
                }
            }
    
        }
        
    }
    /// <summary>
    /// Checks the straight path from (start_x, start_y) to (final_x, final_y), both 1-based. Every
    /// cell after the start, up to and including the destination, must be empty, so a piece can
    /// never land on another. It assumes the two cells share a column or a row; when the columns
    /// differ it walks along start_y. Example: from (2,1) to (2,4) it tests board[1,1], board[1,2]
    /// and board[1,3], and at the start board[1,3] holds a white piece, so it returns true.
    /// </summary>
    public bool beblocked(int start_x, int start_y, int final_x, int final_y)
    {//if beblocked return true
        // Same column: walk vertically.
        if(start_x == final_x)
        {
            // A final_y equal to start_y also takes this branch; the loop then runs zero times and
            // the path counts as clear.
            if(final_y >= start_y)
            {
                // The upward walk starts one cell above the start, so the moving piece does not
                // block itself.
                for(int i = start_y+1; i <= final_y; i++)
                {
                    if(board[start_x-1, i-1] != 0)
                    return true;
                }
            }
            else
            {
                // Downward walk, again skipping the start cell.
                for(int i = start_y-1; i >= final_y; i--)
                {
                    if(board[start_x-1, i-1] != 0)
                    return true;
                }
            }
        }
        else
        {
            // Different columns: walk horizontally along the start row, right or left.
            if(final_x >= start_x)
            {
                for(int j = start_x+1; j <= final_x; j++)
                {
                    if(board[j-1, start_y-1] != 0)
                    return true;

                }
            }
            else
            {
                // Leftward walk, stopping after final_x inclusive.
                for(int k = start_x-1; k >= final_x; k--)
                {
                    if(board[k-1, start_y-1] != 0)
                    return true;
                }
            }
        }
        // No occupied cell lies on the way.
        return false;
    }
    /// <summary>
    /// Performs an accepted move. It clears the old cell, shifts the object by the cell difference,
    /// records and marks the new cell, and takes the destination's colour as the next required
    /// colour. It then flips change_term and puts the pointer on the opponent's piece of that
    /// colour.
    /// </summary>
    public Piece move_the_piece(int movegoal_x, int movegoal_y, Piece movepiece)
    {
        // A click on the piece's own square passes the handlers' row-or-column test and beblocked,
        // so this test makes it do nothing: no turn change and no sound.
        if(movepiece.X != movegoal_x || movepiece.Y != movegoal_y)
        {
            // The old cell is freed before the new one is marked, so only the destination ends up
            // occupied.
            board[movepiece.X-1,movepiece.Y-1] = 0;
            // Differences in cells, turned into screen units below. Example: (2,1) to (2,3) gives
            // x_length = 0 and y_length = 2.
            int x_length = movegoal_x - movepiece.X;
            int y_length = movegoal_y - movepiece.Y;

            // Cells are 100 units apart, so in that example the object moves up by 200.
            movepiece.piece.gameObject.transform.position += new Vector3(100*x_length, 100*y_length, 0f);//movepiece
            
            movepiece.X = movegoal_x;
            movepiece.Y = movegoal_y;
            // The colour under the destination becomes the colour the next side must play.
            thisterm_color_move = boardcolor[movegoal_x-1,movegoal_y-1];
            board[movepiece.X-1,movepiece.Y-1] = 1;
            // 1 means white just moved, so the turn passes to black and the pointer goes to
            // black's piece of that colour.
            if(change_term == 1)
            {
                change_term = 0;
                // Exactly one of these four branches matches a layout colour.
                if(thisterm_color_move == 'Y')
                {
                    // Only x and y are copied from the piece; z is set to 0.
                    pointer.piece.gameObject.transform.position = new Vector3(Black_Y.piece.gameObject.transform.position.x, Black_Y.piece.gameObject.transform.position.y, 0f);
                }
                else if(thisterm_color_move == 'G')
                {
                    pointer.piece.gameObject.transform.position = new Vector3(Black_G.piece.gameObject.transform.position.x, Black_G.piece.gameObject.transform.position.y, 0f);
                }
                else if(thisterm_color_move == 'B')
                {
                    pointer.piece.gameObject.transform.position = new Vector3(Black_B.piece.gameObject.transform.position.x, Black_B.piece.gameObject.transform.position.y, 0f);
                }
                else if(thisterm_color_move == 'R')
                {
                    pointer.piece.gameObject.transform.position = new Vector3(Black_R.piece.gameObject.transform.position.x, Black_R.piece.gameObject.transform.position.y, 0f);
                }
            }
            else
            {
                // Black just moved, so white is next and the pointer marks white's piece of the
                // new colour.
                change_term = 1;
                if(thisterm_color_move == 'Y')
                {
                    pointer.piece.gameObject.transform.position = new Vector3(white_Y.piece.gameObject.transform.position.x, white_Y.piece.gameObject.transform.position.y, 0f);
                }
                else if(thisterm_color_move == 'G')
                {
                    pointer.piece.gameObject.transform.position = new Vector3(white_G.piece.gameObject.transform.position.x, white_G.piece.gameObject.transform.position.y, 0f);
                }
                else if(thisterm_color_move == 'B')
                {
                    pointer.piece.gameObject.transform.position = new Vector3(white_B.piece.gameObject.transform.position.x, white_B.piece.gameObject.transform.position.y, 0f);
                }
                else if(thisterm_color_move == 'R')
                {
                    pointer.piece.gameObject.transform.position = new Vector3(white_R.piece.gameObject.transform.position.x, white_R.piece.gameObject.transform.position.y, 0f);
                }

            }
            // A fresh instance of the sound prefab is spawned at the piece's new position for each
            // completed move.
            Instantiate(sound, movepiece.piece.transform.position, Quaternion.identity);
        }
        

        // The caller must store this copy. Otherwise X and Y stay at the old cell while the board
        // and the object already show the new one.
        return movepiece;
    }
    /// <summary>
    /// Restarts on the current layout by calling initGame; the map is not chosen again.
    /// </summary>
    public void Restartgame()
    {
        initGame();
    }
    /// <summary>
    /// Handler for cell (1,1), bottom-left. With no colour chosen yet, it records the opening
    /// colour instead of moving. Otherwise it tries to move the current side's piece of the
    /// required colour to this cell.
    /// </summary>
    public void  clickbutton1_1()
    {
        if(thisterm_color_move == '0')
        {
            // Cell (1,1) holds the black piece of this very colour, because setblackpiece placed
            // each black piece on the matching cell of row 1. This click therefore selects that
            // piece as black's first mover.
            thisterm_color_move = boardcolor[0,0];//_move's color
            // (-150,-150) is the screen centre of cell (1,1), where that piece stands.
            pointer.piece.gameObject.transform.position = new Vector3(-150,-150f,0f);
        }
        else if(change_term == 0)//black move
        {
            // Colours are tried in the order Y, G, R, B. Colours are unique per side, so exactly
            // one branch matches, and if its piece cannot reach the cell no other piece is tried.
            if(Black_Y.color == thisterm_color_move)
            {
                // Accepts a target in the piece's column or its row; diagonal cells fail here.
                if(Black_Y.X == 1 || Black_Y.Y == 1)
                {
                    // The path and destination must be empty; the moved copy is stored back into
                    // the field.
                    if(beblocked(Black_Y.X,Black_Y.Y,1,1) != true)
                    Black_Y = move_the_piece(1,1,Black_Y);
                }
                
            }
            else if(Black_G.color == thisterm_color_move)
            {
                if(Black_G.X == 1 || Black_G.Y == 1)
                {
                    if(beblocked(Black_G.X,Black_G.Y,1,1) != true)
                    Black_G = move_the_piece(1,1,Black_G);
                }
            }
            else if(Black_R.color == thisterm_color_move)
            {
                if(Black_R.X == 1 || Black_R.Y == 1)
                {
                    if(beblocked(Black_R.X,Black_R.Y,1,1) != true)
                    Black_R = move_the_piece(1,1,Black_R);
                }
            }
            else if(Black_B.color == thisterm_color_move)
            {
                if(Black_B.X == 1 || Black_B.Y == 1)
                {
                    if(beblocked(Black_B.X,Black_B.Y,1,1) != true)
                    Black_B = move_the_piece(1,1,Black_B);
                }
            }
            
        }
        else//white move
        {
            // White's turn runs the same steps on white's four pieces.
            if(white_Y.color == thisterm_color_move)
            {
                if(white_Y.X == 1 || white_Y.Y == 1)
                {
                    if(beblocked(white_Y.X,white_Y.Y,1,1) != true)
                    white_Y = move_the_piece(1,1,white_Y);
                }
            }
            else if(white_G.color == thisterm_color_move)
            {
                if(white_G.X == 1 || white_G.Y == 1)
                {
                    if(beblocked(white_G.X,white_G.Y,1,1) != true)
                    white_G = move_the_piece(1,1,white_G);
                }
            }
            else if(white_R.color == thisterm_color_move)
            {
                if(white_R.X == 1 || white_R.Y == 1)
                {
                    if(beblocked(white_R.X,white_R.Y,1,1) != true)
                    white_R = move_the_piece(1,1,white_R);
                }
            }
            else if(white_B.color == thisterm_color_move)
            {
                if(white_B.X == 1 || white_B.Y == 1)
                {
                    if(beblocked(white_B.X,white_B.Y,1,1) != true)
                    white_B = move_the_piece(1,1,white_B);
                }
            }
        }
        
        // A click that fails any check changes nothing and leaves the same side to move.
        return;
    }
    /// <summary>
    /// Handler for cell (1,2). Unlike the Y=1 handlers, it ignores clicks while thisterm_color_move
    /// is '0', so the opening choice can only come from row 1.
    /// </summary>
    public void clickbutton1_2()
    {
        if(thisterm_color_move != '0'){
        if(change_term == 0)//black move
        {
            // Example: a black piece at (3,2) can reach this cell along row 2 if (2,2) and (1,2)
            // are empty.
            if(Black_Y.color == thisterm_color_move)
            {
                if(Black_Y.X == 1 || Black_Y.Y == 2)
                {
                    // A piece at (1,1) moving here tests only board[0,1].
                    if(beblocked(Black_Y.X,Black_Y.Y,1,2) != true)
                    Black_Y = move_the_piece(1,2,Black_Y);
                }
                
            }
            else if(Black_G.color == thisterm_color_move)
            {
                if(Black_G.X == 1 || Black_G.Y == 2)
                {
                    if(beblocked(Black_G.X,Black_G.Y,1,2) != true)
                    Black_G = move_the_piece(1,2,Black_G);
                }
            }
            else if(Black_R.color == thisterm_color_move)
            {
                if(Black_R.X == 1 || Black_R.Y == 2)
                {
                    if(beblocked(Black_R.X,Black_R.Y,1,2) != true)
                    Black_R = move_the_piece(1,2,Black_R);
                }
            }
            else if(Black_B.color == thisterm_color_move)
            {
                if(Black_B.X == 1 || Black_B.Y == 2)
                {
                    if(beblocked(Black_B.X,Black_B.Y,1,2) != true)
                    Black_B = move_the_piece(1,2,Black_B);
                }
            }
            
        }
        else//white move
        {
            // White pieces reach this cell the same way, along column 1 or row 2.
            if(white_Y.color == thisterm_color_move)
            {
                if(white_Y.X == 1 || white_Y.Y == 2)
                {
                    if(beblocked(white_Y.X,white_Y.Y,1,2) != true)
                    white_Y = move_the_piece(1,2,white_Y);
                }
            }
            else if(white_G.color == thisterm_color_move)
            {
                if(white_G.X == 1 || white_G.Y == 2)
                {
                    if(beblocked(white_G.X,white_G.Y,1,2) != true)
                    white_G = move_the_piece(1,2,white_G);
                }
            }
            else if(white_R.color == thisterm_color_move)
            {
                if(white_R.X == 1 || white_R.Y == 2)
                {
                    if(beblocked(white_R.X,white_R.Y,1,2) != true)
                    white_R = move_the_piece(1,2,white_R);
                }
            }
            else if(white_B.color == thisterm_color_move)
            {
                if(white_B.X == 1 || white_B.Y == 2)
                {
                    if(beblocked(white_B.X,white_B.Y,1,2) != true)
                    white_B = move_the_piece(1,2,white_B);
                }
            }
        }}
        return;
    }
    /// <summary>
    /// Handler for cell (1,3), with the same checks for column 1 and row 3.
    /// </summary>
    public void clickbutton1_3()
    {
        if(thisterm_color_move != '0'){
        if(change_term == 0)//black move
        {
            if(Black_Y.color == thisterm_color_move)
            {
                // Example: black at (1,1) moving up has (1,2) and (1,3) checked by beblocked.
                if(Black_Y.X == 1 || Black_Y.Y == 3)
                {
                    if(beblocked(Black_Y.X,Black_Y.Y,1,3) != true)
                    Black_Y = move_the_piece(1,3,Black_Y);
                }
                
            }
            else if(Black_G.color == thisterm_color_move)
            {
                if(Black_G.X == 1 || Black_G.Y == 3)
                {
                    if(beblocked(Black_G.X,Black_G.Y,1,3) != true)
                    Black_G = move_the_piece(1,3,Black_G);
                }
            }
            else if(Black_R.color == thisterm_color_move)
            {
                if(Black_R.X == 1 || Black_R.Y == 3)
                {
                    if(beblocked(Black_R.X,Black_R.Y,1,3) != true)
                    Black_R = move_the_piece(1,3,Black_R);
                }
            }
            else if(Black_B.color == thisterm_color_move)
            {
                if(Black_B.X == 1 || Black_B.Y == 3)
                {
                    if(beblocked(Black_B.X,Black_B.Y,1,3) != true)
                    Black_B = move_the_piece(1,3,Black_B);
                }
            }
            
        }
        else//white move
        {
            // A white piece at (1,4) coming down here tests only board[0,2].
            if(white_Y.color == thisterm_color_move)
            {
                if(white_Y.X == 1 || white_Y.Y == 3)
                {
                    if(beblocked(white_Y.X,white_Y.Y,1,3) != true)
                    white_Y = move_the_piece(1,3,white_Y);
                }
            }
            else if(white_G.color == thisterm_color_move)
            {
                if(white_G.X == 1 || white_G.Y == 3)
                {
                    if(beblocked(white_G.X,white_G.Y,1,3) != true)
                    white_G = move_the_piece(1,3,white_G);
                }
            }
            else if(white_R.color == thisterm_color_move)
            {
                if(white_R.X == 1 || white_R.Y == 3)
                {
                    if(beblocked(white_R.X,white_R.Y,1,3) != true)
                    white_R = move_the_piece(1,3,white_R);
                }
            }
            else if(white_B.color == thisterm_color_move)
            {
                if(white_B.X == 1 || white_B.Y == 3)
                {
                    if(beblocked(white_B.X,white_B.Y,1,3) != true)
                    white_B = move_the_piece(1,3,white_B);
                }
            }
        }}
        return;
    }
    /// <summary>
    /// Handler for cell (1,4), top-left; like the other non-bottom cells, it waits for an opening
    /// colour.
    /// </summary>
    public void clickbutton1_4()
    {
        if(thisterm_color_move != '0')
        {
            if(change_term == 0)//black move
            {
                if(Black_Y.color == thisterm_color_move)
                {
                    // From (1,1), beblocked checks (1,2), (1,3) and (1,4). At the opening (1,4)
                    // holds a white piece, so the move is refused.
                    if(Black_Y.X == 1 || Black_Y.Y == 4)
                    {
                        if(beblocked(Black_Y.X,Black_Y.Y,1,4) != true)
                        Black_Y = move_the_piece(1,4,Black_Y);
                    }
                }
                
                else if(Black_G.color == thisterm_color_move)
                {
                    if(Black_G.X == 1 || Black_G.Y == 4)
                    {
                        if(beblocked(Black_G.X,Black_G.Y,1,4) != true)
                        Black_G = move_the_piece(1,4,Black_G);
                    }
                }
                else if(Black_R.color == thisterm_color_move)
                {
                    if(Black_R.X == 1 || Black_R.Y == 4)
                    {
                        if(beblocked(Black_R.X,Black_R.Y,1,4) != true)
                        Black_R = move_the_piece(1,4,Black_R);
                    }
                }
                else if(Black_B.color == thisterm_color_move)
                {
                    if(Black_B.X == 1 || Black_B.Y == 4)
                    {
                        if(beblocked(Black_B.X,Black_B.Y,1,4) != true)
                        Black_B = move_the_piece(1,4,Black_B);
                    }
                }
            
            }
            else//white move
            {
                // White moves here along column 1 or along row 4.
                if(white_Y.color == thisterm_color_move)
                {
                    if(white_Y.X == 1 || white_Y.Y == 4)
                    {
                        if(beblocked(white_Y.X,white_Y.Y,1,4) != true)
                        white_Y = move_the_piece(1,4,white_Y);
                    }
                }
                else if(white_G.color == thisterm_color_move)
                {
                    if(white_G.X == 1 || white_G.Y == 4)
                    {
                        if(beblocked(white_G.X,white_G.Y,1,4) != true)
                        white_G = move_the_piece(1,4,white_G);
                    }
                }
                else if(white_R.color == thisterm_color_move)
                {
                    if(white_R.X == 1 || white_R.Y == 4)
                    {
                        if(beblocked(white_R.X,white_R.Y,1,4) != true)
                        white_R = move_the_piece(1,4,white_R);
                    }
                }
                else if(white_B.color == thisterm_color_move)
                {
                    if(white_B.X == 1 || white_B.Y == 4)
                    {
                        if(beblocked(white_B.X,white_B.Y,1,4) != true)
                        white_B = move_the_piece(1,4,white_B);

                    }
                }
            }
    }
        return;
    }
    /*forX=2*/
    public void  clickbutton2_1()
    {
        // Handler for cell (2,1); like clickbutton1_1, it also takes black's opening choice while
        // no colour is set.
        if(thisterm_color_move == '0')
        {
            // Selects the black piece standing on (2,1), whose colour equals this cell's by
            // construction.
            thisterm_color_move = boardcolor[1,0];//_move's color
            // x = -50 is column 2's screen centre: -150 + 100*1.
            pointer.piece.gameObject.transform.position = new Vector3(-50f,-150f,0f);
        }
        else if(change_term == 0)//black move
        {
            if(Black_Y.color == thisterm_color_move)
            {
                // Along row 1 the path must be empty, so a sideways move here needs the bottom-row
                // cells in between to have been vacated.
                if(Black_Y.X == 2 || Black_Y.Y == 1)
                {
                    if(beblocked(Black_Y.X,Black_Y.Y,2,1) != true)
                    Black_Y = move_the_piece(2,1,Black_Y);
                }
                
            }
            else if(Black_G.color == thisterm_color_move)
            {
                if(Black_G.X == 2 || Black_G.Y == 1)
                {
                    if(beblocked(Black_G.X,Black_G.Y,2,1) != true)
                    Black_G = move_the_piece(2,1,Black_G);
                }
            }
            else if(Black_R.color == thisterm_color_move)
            {
                if(Black_R.X == 2 || Black_R.Y == 1)
                {
                    if(beblocked(Black_R.X,Black_R.Y,2,1) != true)
                    Black_R = move_the_piece(2,1,Black_R);
                }
            }
            else if(Black_B.color == thisterm_color_move)
            {
                if(Black_B.X == 2 || Black_B.Y == 1)
                {
                    if(beblocked(Black_B.X,Black_B.Y,2,1) != true)
                    Black_B = move_the_piece(2,1,Black_B);
                }
            }
            
        }
        else//white move
        {
            // White reaches (2,1) along column 2 or along row 1.
            if(white_Y.color == thisterm_color_move)
            {
                if(white_Y.X == 2 || white_Y.Y == 1)
                {
                    if(beblocked(white_Y.X,white_Y.Y,2,1) != true)
                    white_Y = move_the_piece(2,1,white_Y);
                }
            }
            else if(white_G.color == thisterm_color_move)
            {
                if(white_G.X == 2 || white_G.Y == 1)
                {
                    if(beblocked(white_G.X,white_G.Y,2,1) != true)
                    white_G = move_the_piece(2,1,white_G);
                }
            }
            else if(white_R.color == thisterm_color_move)
            {
                if(white_R.X == 2 || white_R.Y == 1)
                {
                    if(beblocked(white_R.X,white_R.Y,2,1) != true)
                    white_R = move_the_piece(2,1,white_R);
                }
            }
            else if(white_B.color == thisterm_color_move)
            {
                if(white_B.X == 2 || white_B.Y == 1)
                {
                    if(beblocked(white_B.X,white_B.Y,2,1) != true)
                    white_B = move_the_piece(2,1,white_B);
                }
            }
        }
        
        return;
    }
    /// <summary>
    /// Handler for cell (2,2), an inner cell reachable from column 2 or row 2.
    /// </summary>
    public void clickbutton2_2()
    {
        if(thisterm_color_move != '0')
        {
            if(change_term == 0)//black move
            {
                if(Black_Y.color == thisterm_color_move)
                {
                    // Example: a black piece at (2,1) moving one step up needs only board[1,1]
                    // empty.
                    if(Black_Y.X == 2 || Black_Y.Y == 2)
                    {
                        if(beblocked(Black_Y.X,Black_Y.Y,2,2) != true)
                        Black_Y = move_the_piece(2,2,Black_Y);
                    }
                    
                }
                else if(Black_G.color == thisterm_color_move)
                {
                    if(Black_G.X == 2 || Black_G.Y == 2)
                    {
                        if(beblocked(Black_G.X,Black_G.Y,2,2) != true)
                        Black_G = move_the_piece(2,2,Black_G);
                    }
                }
                else if(Black_R.color == thisterm_color_move)
                {
                    if(Black_R.X == 2 || Black_R.Y == 2)
                    {
                        if(beblocked(Black_R.X,Black_R.Y,2,2) != true)
                        Black_R = move_the_piece(2,2,Black_R);
                    }
                }
                else if(Black_B.color == thisterm_color_move)
                {
                    if(Black_B.X == 2 || Black_B.Y == 2)
                    {
                        if(beblocked(Black_B.X,Black_B.Y,2,2) != true)
                        Black_B = move_the_piece(2,2,Black_B);
                    }
                }
            
            }
            else//white move
            {
                // White at (2,4) moving down here checks board[1,2] and board[1,1].
                if(white_Y.color == thisterm_color_move)
                {
                    if(white_Y.X == 2 || white_Y.Y == 2)
                    {
                        if(beblocked(white_Y.X,white_Y.Y,2,2) != true)
                        white_Y = move_the_piece(2,2,white_Y);
                    }
                }
                else if(white_G.color == thisterm_color_move)
                {
                    if(white_G.X == 2 || white_G.Y == 2)
                    {
                        if(beblocked(white_G.X,white_G.Y,2,2) != true)
                        white_G = move_the_piece(2,2,white_G);
                    }
                }
                else if(white_R.color == thisterm_color_move)
                {
                    if(white_R.X == 2 || white_R.Y == 2)
                    {
                        if(beblocked(white_R.X,white_R.Y,2,2) != true)
                        white_R = move_the_piece(2,2,white_R);
                    }
                }
                else if(white_B.color == thisterm_color_move)
                {
                    if(white_B.X == 2 || white_B.Y == 2)
                    {
                        if(beblocked(white_B.X,white_B.Y,2,2) != true)
                        white_B = move_the_piece(2,2,white_B);
                    }
                }
            }
    }
        return;
    }
    /// <summary>
    /// Handler for cell (2,3).
    /// </summary>
    public void clickbutton2_3()
    {
        if(thisterm_color_move != '0')
        {
            if(change_term == 0)//black move
            {
                if(Black_Y.color == thisterm_color_move)
                {
                    // From (2,1) the walk checks (2,2) and (2,3); from (4,3) it checks (3,3) and
                    // (2,3).
                    if(Black_Y.X == 2 || Black_Y.Y == 3)
                    {
                        if(beblocked(Black_Y.X,Black_Y.Y,2,3) != true)
                        Black_Y = move_the_piece(2,3,Black_Y);
                    }
                    
                }
                else if(Black_G.color == thisterm_color_move)
                {
                    if(Black_G.X == 2 || Black_G.Y == 3)
                    {
                        if(beblocked(Black_G.X,Black_G.Y,2,3) != true)
                        Black_G = move_the_piece(2,3,Black_G);
                    }
                }
                else if(Black_R.color == thisterm_color_move)
                {
                    if(Black_R.X == 2 || Black_R.Y == 3)
                    {
                        if(beblocked(Black_R.X,Black_R.Y,2,3) != true)
                        Black_R = move_the_piece(2,3,Black_R);
                    }
                }
                else if(Black_B.color == thisterm_color_move)
                {
                    if(Black_B.X == 2 || Black_B.Y == 3)
                    {
                        if(beblocked(Black_B.X,Black_B.Y,2,3) != true)
                        Black_B = move_the_piece(2,3,Black_B);
                    }
                }
            
            }
            else//white move
            {
                // White at (2,4) needs only (2,3) empty to step down here.
                if(white_Y.color == thisterm_color_move)
                {
                    if(white_Y.X == 2 || white_Y.Y == 3)
                    {
                        if(beblocked(white_Y.X,white_Y.Y,2,3) != true)
                        white_Y = move_the_piece(2,3,white_Y);
                    }
                }
                else if(white_G.color == thisterm_color_move)
                {
                    if(white_G.X == 2 || white_G.Y == 3)
                    {
                        if(beblocked(white_G.X,white_G.Y,2,3) != true)
                        white_G = move_the_piece(2,3,white_G);
                    }
                }
                else if(white_R.color == thisterm_color_move)
                {
                    if(white_R.X == 2 || white_R.Y == 3)
                    {
                        if(beblocked(white_R.X,white_R.Y,2,3) != true)
                        white_R = move_the_piece(2,3,white_R);
                    }
                }
                else if(white_B.color == thisterm_color_move)
                {
                    if(white_B.X == 2 || white_B.Y == 3)
                    {
                        if(beblocked(white_B.X,white_B.Y,2,3) != true)
                        white_B = move_the_piece(2,3,white_B);
                    }
                }
            }
    }
        return;
    }
    /// <summary>
    /// Handler for cell (2,4) on the top row. A white piece stands here at the start, and no move
    /// can end here while any piece occupies it.
    /// </summary>
    public void clickbutton2_4()
    {
        if(thisterm_color_move != '0'){
        if(change_term == 0)//black move
        {
            if(Black_Y.color == thisterm_color_move)
            {
                // Reaching the top row from row 1 walks through rows 2, 3 and 4 of column 2.
                if(Black_Y.X == 2 || Black_Y.Y == 4)
                {
                    if(beblocked(Black_Y.X,Black_Y.Y,2,4) != true)
                    Black_Y = move_the_piece(2,4,Black_Y);
                }
                
            }
            else if(Black_G.color == thisterm_color_move)
            {
                if(Black_G.X == 2 || Black_G.Y == 4)
                {
                    if(beblocked(Black_G.X,Black_G.Y,2,4) != true)
                    Black_G = move_the_piece(2,4,Black_G);
                }
            }
            else if(Black_R.color == thisterm_color_move)
            {
                if(Black_R.X == 2 || Black_R.Y == 4)
                {
                    if(beblocked(Black_R.X,Black_R.Y,2,4) != true)
                    Black_R = move_the_piece(2,4,Black_R);
                }
            }
            else if(Black_B.color == thisterm_color_move)
            {
                if(Black_B.X == 2 || Black_B.Y == 4)
                {
                    if(beblocked(Black_B.X,Black_B.Y,2,4) != true)
                    Black_B = move_the_piece(2,4,Black_B);
                }
            }
            
        }
        else//white move
        {
            // White moves here along row 4 or back up column 2.
            if(white_Y.color == thisterm_color_move)
            {
                if(white_Y.X == 2 || white_Y.Y == 4)
                {
                    if(beblocked(white_Y.X,white_Y.Y,2,4) != true)
                    white_Y = move_the_piece(2,4,white_Y);
                }
            }
            else if(white_G.color == thisterm_color_move)
            {
                if(white_G.X == 2 || white_G.Y == 4)
                {
                    if(beblocked(white_G.X,white_G.Y,2,4) != true)
                    white_G = move_the_piece(2,4,white_G);
                }
            }
            else if(white_R.color == thisterm_color_move)
            {
                if(white_R.X == 2 || white_R.Y == 4)
                {
                    if(beblocked(white_R.X,white_R.Y,2,4) != true)
                    white_R = move_the_piece(2,4,white_R);
                }
            }
            else if(white_B.color == thisterm_color_move)
            {
                if(white_B.X == 2 || white_B.Y == 4)
                {
                    if(beblocked(white_B.X,white_B.Y,2,4) != true)
                    white_B = move_the_piece(2,4,white_B);

                }
            }
        }}
        return;
    }
    /*forX=3*/
    public void  clickbutton3_1()
    {
        // Handler for cell (3,1); it also accepts black's opening choice.
        if(thisterm_color_move == '0')
        {
            // Takes the colour of (3,1), the same colour as the black piece standing there.
            thisterm_color_move = boardcolor[2,0];//_move's color
            // x = 50 is column 3: -150 + 100*2.
            pointer.piece.gameObject.transform.position = new Vector3(50f,-150f,0f);
        }
        else if(change_term == 0)//black move
        {
            if(Black_Y.color == thisterm_color_move)
            {
                // A black piece in column 3 coming back down, or one on row 1, can land here if
                // the path is empty.
                if(Black_Y.X == 3 || Black_Y.Y == 1)
                {
                    if(beblocked(Black_Y.X,Black_Y.Y,3,1) != true)
                    Black_Y = move_the_piece(3,1,Black_Y);
                }
                
            }
            else if(Black_G.color == thisterm_color_move)
            {
                if(Black_G.X == 3 || Black_G.Y == 1)
                {
                    if(beblocked(Black_G.X,Black_G.Y,3,1) != true)
                    Black_G = move_the_piece(3,1,Black_G);
                }
            }
            else if(Black_R.color == thisterm_color_move)
            {
                if(Black_R.X == 3 || Black_R.Y == 1)
                {
                    if(beblocked(Black_R.X,Black_R.Y,3,1) != true)
                    Black_R = move_the_piece(3,1,Black_R);
                }
            }
            else if(Black_B.color == thisterm_color_move)
            {
                if(Black_B.X == 3 || Black_B.Y == 1)
                {
                    if(beblocked(Black_B.X,Black_B.Y,3,1) != true)
                    Black_B = move_the_piece(3,1,Black_B);
                }
            }
            
        }
        else//white move
        {
            // White reaches (3,1) along column 3 or along row 1.
            if(white_Y.color == thisterm_color_move)
            {
                if(white_Y.X == 3 || white_Y.Y == 1)
                {
                    if(beblocked(white_Y.X,white_Y.Y,3,1) != true)
                    white_Y = move_the_piece(3,1,white_Y);
                }
            }
            else if(white_G.color == thisterm_color_move)
            {
                if(white_G.X == 3 || white_G.Y == 1)
                {
                    if(beblocked(white_G.X,white_G.Y,3,1) != true)
                    white_G = move_the_piece(3,1,white_G);
                }
            }
            else if(white_R.color == thisterm_color_move)
            {
                if(white_R.X == 3 || white_R.Y == 1)
                {
                    if(beblocked(white_R.X,white_R.Y,3,1) != true)
                    white_R = move_the_piece(3,1,white_R);
                }
            }
            else if(white_B.color == thisterm_color_move)
            {
                if(white_B.X == 3 || white_B.Y == 1)
                {
                    if(beblocked(white_B.X,white_B.Y,3,1) != true)
                    white_B = move_the_piece(3,1,white_B);
                }
            }
        }
        
        return;
    }
    /// <summary>
    /// Handler for cell (3,2).
    /// </summary>
    public void clickbutton3_2()
    {
        if(thisterm_color_move != '0')
        {
            if(change_term == 0)//black move
            {
                if(Black_Y.color == thisterm_color_move)
                {
                    // From (1,2), beblocked walks right through (2,2) and (3,2).
                    if(Black_Y.X == 3 || Black_Y.Y == 2)
                    {
                        if(beblocked(Black_Y.X,Black_Y.Y,3,2) != true)
                        Black_Y = move_the_piece(3,2,Black_Y);
                    }
                    
                }
                else if(Black_G.color == thisterm_color_move)
                {
                    if(Black_G.X == 3 || Black_G.Y == 2)
                    {
                        if(beblocked(Black_G.X,Black_G.Y,3,2) != true)
                        Black_G = move_the_piece(3,2,Black_G);
                    }
                }
                else if(Black_R.color == thisterm_color_move)
                {
                    if(Black_R.X == 3 || Black_R.Y == 2)
                    {
                        if(beblocked(Black_R.X,Black_R.Y,3,2) != true)
                        Black_R = move_the_piece(3,2,Black_R);
                    }
                }
                else if(Black_B.color == thisterm_color_move)
                {
                    if(Black_B.X == 3 || Black_B.Y == 2)
                    {
                        if(beblocked(Black_B.X,Black_B.Y,3,2) != true)
                        Black_B = move_the_piece(3,2,Black_B);
                    }
                }
            
            }
            else//white move
            {
                // White coming down column 3 from (3,4) has (3,3) and (3,2) checked.
                if(white_Y.color == thisterm_color_move)
                {
                    if(white_Y.X == 3 || white_Y.Y == 2)
                    {
                        if(beblocked(white_Y.X,white_Y.Y,3,2) != true)
                        white_Y = move_the_piece(3,2,white_Y);
                    }
                }
                else if(white_G.color == thisterm_color_move)
                {
                    if(white_G.X == 3 || white_G.Y == 2)
                    {
                        if(beblocked(white_G.X,white_G.Y,3,2) != true)
                        white_G = move_the_piece(3,2,white_G);
                    }
                }
                else if(white_R.color == thisterm_color_move)
                {
                    if(white_R.X == 3 || white_R.Y == 2)
                    {
                        if(beblocked(white_R.X,white_R.Y,3,2) != true)
                        white_R = move_the_piece(3,2,white_R);
                    }
                }
                else if(white_B.color == thisterm_color_move)
                {
                    if(white_B.X == 3 || white_B.Y == 2)
                    {
                        if(beblocked(white_B.X,white_B.Y,3,2) != true)
                        white_B = move_the_piece(3,2,white_B);

                    }
                }
            }
            }
        return;
    }
    /// <summary>
    /// Handler for cell (3,3), an inner cell.
    /// </summary>
    public void clickbutton3_3()
    {
        if(thisterm_color_move != '0')
        {
            if(change_term == 0)//black move
            {
                if(Black_Y.color == thisterm_color_move)
                {
                    // Example: black at (3,1) moving up has board[2,1] and board[2,2] tested.
                    if(Black_Y.X == 3 || Black_Y.Y == 3)
                    {
                        if(beblocked(Black_Y.X,Black_Y.Y,3,3) != true)
                        Black_Y = move_the_piece(3,3,Black_Y);
                    }
                    
                }
                else if(Black_G.color == thisterm_color_move)
                {
                    if(Black_G.X == 3 || Black_G.Y == 3)
                    {
                        if(beblocked(Black_G.X,Black_G.Y,3,3) != true)
                        Black_G = move_the_piece(3,3,Black_G);
                    }
                }
                else if(Black_R.color == thisterm_color_move)
                {
                    if(Black_R.X == 3 || Black_R.Y == 3)
                    {
                        if(beblocked(Black_R.X,Black_R.Y,3,3) != true)
                        Black_R = move_the_piece(3,3,Black_R);
                    }
                }
                else if(Black_B.color == thisterm_color_move)
                {
                    if(Black_B.X == 3 || Black_B.Y == 3)
                    {
                        if(beblocked(Black_B.X,Black_B.Y,3,3) != true)
                        Black_B = move_the_piece(3,3,Black_B);
                    }
                }
            
            }
            else//white move
            {
                // White at (3,4) moving one step down needs only board[2,2] empty.
                if(white_Y.color == thisterm_color_move)
                {
                    if(white_Y.X == 3 || white_Y.Y == 3)
                    {
                        if(beblocked(white_Y.X,white_Y.Y,3,3) != true)
                        white_Y = move_the_piece(3,3,white_Y);
                    }
                }
                else if(white_G.color == thisterm_color_move)
                {
                    if(white_G.X == 3 || white_G.Y == 3)
                    {
                        if(beblocked(white_G.X,white_G.Y,3,3) != true)
                        white_G = move_the_piece(3,3,white_G);
                    }
                }
                else if(white_R.color == thisterm_color_move)
                {
                    if(white_R.X == 3 || white_R.Y == 3)
                    {
                        if(beblocked(white_R.X,white_R.Y,3,3) != true)
                        white_R = move_the_piece(3,3,white_R);
                    }
                }
                else if(white_B.color == thisterm_color_move)
                {
                    if(white_B.X == 3 || white_B.Y == 3)
                    {
                        if(beblocked(white_B.X,white_B.Y,3,3) != true)
                        white_B = move_the_piece(3,3,white_B);

                    }
                }
            }
            }
        return;
    }
    /// <summary>
    /// Handler for cell (3,4) on the top row.
    /// </summary>
    public void clickbutton3_4()
    {
        if(thisterm_color_move != '0')
        {
            if(change_term == 0)//black move
            {
                if(Black_Y.color == thisterm_color_move)
                {
                    // At the opening this cell holds a white piece, so beblocked rejects any black
                    // move here until it leaves.
                    if(Black_Y.X == 3 || Black_Y.Y == 4)
                    {
                        if(beblocked(Black_Y.X,Black_Y.Y,3,4) != true)
                        Black_Y = move_the_piece(3,4,Black_Y);
                    }
                    
                }
                else if(Black_G.color == thisterm_color_move)
                {
                    if(Black_G.X == 3 || Black_G.Y == 4)
                    {
                        if(beblocked(Black_G.X,Black_G.Y,3,4) != true)
                        Black_G = move_the_piece(3,4,Black_G);
                    }
                }
                else if(Black_R.color == thisterm_color_move)
                {
                    if(Black_R.X == 3 || Black_R.Y == 4)
                    {
                        if(beblocked(Black_R.X,Black_R.Y,3,4) != true)
                        Black_R = move_the_piece(3,4,Black_R);
                    }
                }
                else if(Black_B.color == thisterm_color_move)
                {
                    if(Black_B.X == 3 || Black_B.Y == 4)
                    {
                        if(beblocked(Black_B.X,Black_B.Y,3,4) != true)
                        Black_B = move_the_piece(3,4,Black_B);
                    }
                }
            
            }
            else//white move
            {
                // White moves here sideways along row 4 or upward in column 3.
                if(white_Y.color == thisterm_color_move)
                {
                    if(white_Y.X == 3 || white_Y.Y == 4)
                    {
                        if(beblocked(white_Y.X,white_Y.Y,3,4) != true)
                        white_Y = move_the_piece(3,4,white_Y);
                    }
                }
                else if(white_G.color == thisterm_color_move)
                {
                    if(white_G.X == 3 || white_G.Y == 4)
                    {
                        if(beblocked(white_G.X,white_G.Y,3,4) != true)
                        white_G = move_the_piece(3,4,white_G);
                    }
                }
                else if(white_R.color == thisterm_color_move)
                {
                    if(white_R.X == 3 || white_R.Y == 4)
                    {
                        if(beblocked(white_R.X,white_R.Y,3,4) != true)
                        white_R = move_the_piece(3,4,white_R);
                    }
                }
                else if(white_B.color == thisterm_color_move)
                {
                    if(white_B.X == 3 || white_B.Y == 4)
                    {
                        if(beblocked(white_B.X,white_B.Y,3,4) != true)
                        white_B = move_the_piece(3,4,white_B);

                    }
                }
            }
            }
        // Nothing is returned; results appear through the fields and scene objects.
        return;

    }
    /*forX=4*/
    public void  clickbutton4_1()
    {
        // Handler for cell (4,1), bottom-right; it also accepts black's opening choice.
        if(thisterm_color_move == '0')
        {
            // The colour of (4,1) is the colour of the black piece placed there.
            thisterm_color_move = boardcolor[3,0];//_move's color
            // x = 150 is column 4: -150 + 100*3.
            pointer.piece.gameObject.transform.position = new Vector3(150f,-150f,0f);
        }
        else if(change_term == 0)//black move
        {
            if(Black_Y.color == thisterm_color_move)
            {
                // Column 4 or row 1 leads here. From (1,1), the walk covers (2,1), (3,1) and
                // (4,1).
                if(Black_Y.X == 4 || Black_Y.Y == 1)
                {
                    if(beblocked(Black_Y.X,Black_Y.Y,4,1) != true)
                    Black_Y = move_the_piece(4,1,Black_Y);
                }
                
            }
            else if(Black_G.color == thisterm_color_move)
            {
                if(Black_G.X == 4 || Black_G.Y == 1)
                {
                    if(beblocked(Black_G.X,Black_G.Y,4,1) != true)
                    Black_G = move_the_piece(4,1,Black_G);
                }
            }
            else if(Black_R.color == thisterm_color_move)
            {
                if(Black_R.X == 4 || Black_R.Y == 1)
                {
                    if(beblocked(Black_R.X,Black_R.Y,4,1) != true)
                    Black_R = move_the_piece(4,1,Black_R);
                }
            }
            else if(Black_B.color == thisterm_color_move)
            {
                if(Black_B.X == 4 || Black_B.Y == 1)
                {
                    if(beblocked(Black_B.X,Black_B.Y,4,1) != true)
                    Black_B = move_the_piece(4,1,Black_B);
                }
            }
            
        }
        else//white move
        {
            // White reaches (4,1) down column 4 or along row 1.
            if(white_Y.color == thisterm_color_move)
            {
                if(white_Y.X == 4 || white_Y.Y == 1)
                {
                    if(beblocked(white_Y.X,white_Y.Y,4,1) != true)
                    white_Y = move_the_piece(4,1,white_Y);
                }
            }
            else if(white_G.color == thisterm_color_move)
            {
                if(white_G.X == 4 || white_G.Y == 1)
                {
                    if(beblocked(white_G.X,white_G.Y,4,1) != true)
                    white_G = move_the_piece(4,1,white_G);
                }
            }
            else if(white_R.color == thisterm_color_move)
            {
                if(white_R.X == 4 || white_R.Y == 1)
                {
                    if(beblocked(white_R.X,white_R.Y,4,1) != true)
                    white_R = move_the_piece(4,1,white_R);
                }
            }
            else if(white_B.color == thisterm_color_move)
            {
                if(white_B.X == 4 || white_B.Y == 1)
                {
                    if(beblocked(white_B.X,white_B.Y,4,1) != true)
                    white_B = move_the_piece(4,1,white_B);
                }
            }
        }
        
        return;
    }
    /// <summary>
    /// Handler for cell (4,2) on the right edge.
    /// </summary>
    public void clickbutton4_2()
    {
        if(thisterm_color_move != '0')
        {
            if(change_term == 0)//black move
            {
                if(Black_Y.color == thisterm_color_move)
                {
                    // From (4,1), only board[3,1] must be empty.
                    if(Black_Y.X == 4 || Black_Y.Y == 2)
                    {
                        if(beblocked(Black_Y.X,Black_Y.Y,4,2) != true)
                        Black_Y = move_the_piece(4,2,Black_Y);
                    }
                    
                }
                else if(Black_G.color == thisterm_color_move)
                {
                    if(Black_G.X == 4 || Black_G.Y == 2)
                    {
                        if(beblocked(Black_G.X,Black_G.Y,4,2) != true)
                        Black_G = move_the_piece(4,2,Black_G);
                    }
                }
                else if(Black_R.color == thisterm_color_move)
                {
                    if(Black_R.X == 4 || Black_R.Y == 2)
                    {
                        if(beblocked(Black_R.X,Black_R.Y,4,2) != true)
                        Black_R = move_the_piece(4,2,Black_R);
                    }
                }
                else if(Black_B.color == thisterm_color_move)
                {
                    if(Black_B.X == 4 || Black_B.Y == 2)
                    {
                        if(beblocked(Black_B.X,Black_B.Y,4,2) != true)
                        Black_B = move_the_piece(4,2,Black_B);
                    }
                }
            
            }
            else//white move
            {
                // White at (4,4) moving down has (4,3) and (4,2) checked.
                if(white_Y.color == thisterm_color_move)
                {
                    if(white_Y.X == 4 || white_Y.Y == 2)
                    {
                        if(beblocked(white_Y.X,white_Y.Y,4,2) != true)
                        white_Y = move_the_piece(4,2,white_Y);
                    }
                }
                else if(white_G.color == thisterm_color_move)
                {
                    if(white_G.X == 4 || white_G.Y == 2)
                    {
                        if(beblocked(white_G.X,white_G.Y,4,2) != true)
                        white_G = move_the_piece(4,2,white_G);
                    }
                }
                else if(white_R.color == thisterm_color_move)
                {
                    if(white_R.X == 4 || white_R.Y == 2)
                    {
                        if(beblocked(white_R.X,white_R.Y,4,2) != true)
                        white_R = move_the_piece(4,2,white_R);
                    }
                }
                else if(white_B.color == thisterm_color_move)
                {
                    if(white_B.X == 4 || white_B.Y == 2)
                    {
                        if(beblocked(white_B.X,white_B.Y,4,2) != true)
                        white_B = move_the_piece(4,2,white_B);

                    }
                }
            }
    }
        return;
    }
    /// <summary>
    /// Handler for cell (4,3).
    /// </summary>
    public void clickbutton4_3()
    {
        if(thisterm_color_move != '0')
        {
            if(change_term == 0)//black move
            {
                if(Black_Y.color == thisterm_color_move)
                {
                    // From (4,1) the path covers (4,2) and (4,3); from (1,3) it covers (2,3),
                    // (3,3) and (4,3).
                    if(Black_Y.X == 4 || Black_Y.Y == 3)
                    {
                        if(beblocked(Black_Y.X,Black_Y.Y,4,3) != true)
                        Black_Y = move_the_piece(4,3,Black_Y);
                    }
                    
                }
                else if(Black_G.color == thisterm_color_move)
                {
                    if(Black_G.X == 4 || Black_G.Y == 3)
                    {
                        if(beblocked(Black_G.X,Black_G.Y,4,3) != true)
                        Black_G = move_the_piece(4,3,Black_G);
                    }
                }
                else if(Black_R.color == thisterm_color_move)
                {
                    if(Black_R.X == 4 || Black_R.Y == 3)
                    {
                        if(beblocked(Black_R.X,Black_R.Y,4,3) != true)
                        Black_R = move_the_piece(4,3,Black_R);
                    }
                }
                else if(Black_B.color == thisterm_color_move)
                {
                    if(Black_B.X == 4 || Black_B.Y == 3)
                    {
                        if(beblocked(Black_B.X,Black_B.Y,4,3) != true)
                        Black_B = move_the_piece(4,3,Black_B);
                    }
                }
            
            }
            else//white move
            {
                // White at (4,4) needs only board[3,2] empty to step down here.
                if(white_Y.color == thisterm_color_move)
                {
                    if(white_Y.X == 4 || white_Y.Y == 3)
                    {
                        if(beblocked(white_Y.X,white_Y.Y,4,3) != true)
                        white_Y = move_the_piece(4,3,white_Y);
                    }
                }
                else if(white_G.color == thisterm_color_move)
                {
                    if(white_G.X == 4 || white_G.Y == 3)
                    {
                        if(beblocked(white_G.X,white_G.Y,4,3) != true)
                        white_G = move_the_piece(4,3,white_G);
                    }
                }
                else if(white_R.color == thisterm_color_move)
                {
                    if(white_R.X == 4 || white_R.Y == 3)
                    {
                        if(beblocked(white_R.X,white_R.Y,4,3) != true)
                        white_R = move_the_piece(4,3,white_R);
                    }
                }
                else if(white_B.color == thisterm_color_move)
                {
                    if(white_B.X == 4 || white_B.Y == 3)
                    {
                        if(beblocked(white_B.X,white_B.Y,4,3) != true)
                        white_B = move_the_piece(4,3,white_B);
                    }
                }
            }
    }
        return;
    }
    /// <summary>
    /// Handler for cell (4,4), top-right, which starts occupied by a white piece.
    /// </summary>
    public void clickbutton4_4()
    {
        if(thisterm_color_move != '0')
        {
            if(change_term == 0)//black move
            {
                if(Black_Y.color == thisterm_color_move)
                {
                    // A piece can land here only after the piece on it has left, since beblocked
                    // includes the destination.
                    if(Black_Y.X == 4 || Black_Y.Y == 4)
                    {
                        if(beblocked(Black_Y.X,Black_Y.Y,4,4) != true)
                        Black_Y = move_the_piece(4,4,Black_Y);
                    }
                    
                }
                else if(Black_G.color == thisterm_color_move)
                {
                    if(Black_G.X == 4 || Black_G.Y == 4)
                    {
                        if(beblocked(Black_G.X,Black_G.Y,4,4) != true)
                        Black_G = move_the_piece(4,4,Black_G);
                    }
                }
                else if(Black_R.color == thisterm_color_move)
                {
                    if(Black_R.X == 4 || Black_R.Y == 4)
                    {
                        if(beblocked(Black_R.X,Black_R.Y,4,4) != true)
                        Black_R = move_the_piece(4,4,Black_R);
                    }
                }
                else if(Black_B.color == thisterm_color_move)
                {
                    if(Black_B.X == 4 || Black_B.Y == 4)
                    {
                        if(beblocked(Black_B.X,Black_B.Y,4,4) != true)
                        Black_B = move_the_piece(4,4,Black_B);
                    }
                }
            
            }
            else//white move
            {
                // White moves here along row 4 or up column 4.
                if(white_Y.color == thisterm_color_move)
                {
                    if(white_Y.X == 4 || white_Y.Y == 4)
                    {
                        if(beblocked(white_Y.X,white_Y.Y,4,4) != true)
                        white_Y = move_the_piece(4,4,white_Y);
                    }
                }
                else if(white_G.color == thisterm_color_move)
                {
                    if(white_G.X == 4 || white_G.Y == 4)
                    {
                        if(beblocked(white_G.X,white_G.Y,4,4) != true)
                        white_G = move_the_piece(4,4,white_G);
                    }
                }
                else if(white_R.color == thisterm_color_move)
                {
                    if(white_R.X == 4 || white_R.Y == 4)
                    {
                        if(beblocked(white_R.X,white_R.Y,4,4) != true)
                        white_R = move_the_piece(4,4,white_R);
                    }
                }
                else if(white_B.color == thisterm_color_move)
                {
                    if(white_B.X == 4 || white_B.Y == 4)
                    {
                        if(beblocked(white_B.X,white_B.Y,4,4) != true)
                        white_B = move_the_piece(4,4,white_B);

                    }
                }
            }
    }
        // As with every handler, a rejected click leaves all state untouched.
        return;
    }
}
