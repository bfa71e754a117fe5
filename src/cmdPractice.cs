/*
 * The main form, which simulates a command line inside one label. KeyDown only sets flags for
 * Enter, Backspace and Tab and handles history on Up and Down, and the KeyPress that follows acts
 * on those flags. cmdBuf holds the current line, while label1 shows the whole session with
 * settings.cursor at its end. Each edit removes the cursor first and appends it again. On Enter
 * the line goes to history, the log, missions and chmoder, then to executer when no mode changed,
 * then to moduleCaller, and after that the prefix and prompt are printed again.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace commandPractice1
{
    /// <summary>
    /// メインクラス
    /// IVのコマンド入力シミュレータに近いクラス
    /// フォームからキーを入力し、過去のエントリ履歴を辿ったり、エントリした文字列に対しての動作を制御する。
    /// </summary>
    public partial class cmdPractice : Form
    {
        /// <summary>
        /// Set by KeyDown and cleared by KeyPress, so the two handlers must fire in that order for
        /// each key.
        /// </summary>
        private bool entered = false;   //エンターが入力されたか否か　使用
        private bool backSpaced = false;    //バックスペースが入力されたか
        private bool tabbed = false;    //tabが入力されたか

        private string cmdBuf = "";     //入力文字列を格納する。　commandBuffer

        public static cmdPractice mainForm;
        private ArrayList cmdHistory = new ArrayList(); //入力履歴
        /// <summary>
        /// -1 means no history entry is being browsed; any other value is an index into cmdHistory.
        /// </summary>
        private int cmdHistoryPosition = -1;



        public cmdPractice()
        {
            InitializeComponent();
            // printer writes through cmdPractice.mainForm.label1, so this must be set before
            // anything is printed.
            mainForm = this;
        }

        private void cmdPractice_Load(object sender, EventArgs e)
        {
            settings.loadIni();
            // Clears the "---" text that the designer put in the label.
            label1.Text = "";
            printer.printFile("ini\\startup_message.txt");//起動メッセージ表示
            this.Refresh();
            printer.printf("");//起動メッセージ表示後、改行

            logWriter.createLogFile();              //ログファイル作成

            // Fills settings.allFiles, which completer and printer.printQuestion read on every
            // Enter and "?".
            initializeAF.initializeAllFiles(); //commandsに配されている全ファイル名を格納
        }

        private void cmdPractice_FormClosing(object sender, FormClosingEventArgs e)
        {
            //フォームクローズ前にログファイルStreamWriterをクローズしておく
            if (settings.writer != null && settings.logging == "true")
            {
                settings.writer.Close();
            }
        }

        private void cmdPractice_KeyPress(object sender, KeyPressEventArgs e)
        {

            //入力されたキーがエンターなら、入力文字列バッファに改行コードを付加し、エグゼキュートメソッドを呼ぶ。
            if (entered == true)
            {
                clearCursor();
                // Lines of zero or one character skip all processing; only the prefix and prompt
                // are printed again, so a lone "a" is ignored.
                if (1 < cmdBuf.Length)
                {
                    printer.print("\r\n");//こうしないと何も処理が無い場合に同じフォーム内に表示できない。
                    cmdHistory.Add(cmdBuf);
                    logWriter.writeLog(cmdBuf); //もし有効にされていればログファイルに書く。

                    settings.myMissions.checkCommand(cmdBuf);

                    // executer runs only when chmoder made no mode change; moduleCaller below runs
                    // in both cases.
                    if (chmoder.chmod(cmdBuf) == false)
                    {
                        executer.execute(cmdBuf);
                    }

                    moduleCaller.callModule(cmdBuf);
                }

                printer.printPrefix();
                printer.printPrompt();

                cmdBuf = "";

                // A large y value scrolls the form to the end of the output.
                this.AutoScrollPosition = new Point(0, 60000);
                // Resets browsing so the next Up starts again from the newest entry.
                cmdHistoryPosition = -1;



                entered = false;

            }

            else if (backSpaced == true)
            {
                //入力されたキーがBackSpaceならラベルの文字列を１つ消す
                if (cmdBuf.Length > 0)
                {
                    clearCursor();
                    // The cursor was removed just before, so this drops the last typed character
                    // and adds the cursor back; label and buffer shrink together.
                    label1.Text = label1.Text.Substring(0, label1.Text.Length - 1) + settings.cursor;
                    cmdBuf = cmdBuf.Substring(0, cmdBuf.Length - 1);
                }

                backSpaced = false;
            }

            else if (tabbed == true)
            {
                clearCursor();

                // Tab prints the current line again on a new line, after the host name and prompt.
                printer.print("\r\n" + settings.hostName + settings.prompt + cmdBuf);

                // The result is appended to the buffer as it is, so it is the missing tail, not
                // the whole command.
                string cpl = tabbedCom.tabbedCommand(cmdBuf);

                if (cpl.Length > 0)
                {
                    printer.print(cpl + settings.cursor);
                    cmdBuf += cpl;
                }
                else
                {
                    printer.print(settings.cursor);
                }

                tabbed = false;
            }

            else if (e.KeyChar.ToString() == "?")
            {
                // "?" is not added to cmdBuf. The candidates are listed and the line is drawn
                // again, so typing continues where it stopped.
                clearCursor();

                printer.printf("?");
                printer.printQuestion(cmdBuf);
                printer.print(settings.hostName + settings.prompt + cmdBuf + settings.cursor);

            }

            else//どれでもないなら通常のキーなので、ラベルに表示し、文字列バッファに追加する
            {
                clearCursor();

                // Any other character goes to both the label and the buffer, and the cursor
                // follows it.
                label1.Text += e.KeyChar.ToString() + settings.cursor;

                this.Refresh();
                this.AutoScrollPosition = new Point(0, 60000);

                cmdBuf += e.KeyChar.ToString();

            }
        }


        private void cmdPractice_KeyDown(object sender, KeyEventArgs e)
        {

            //どれかのキーが押されていたら、それに応じてフォーム内の文字列を変更する。
            //エンターなら、入力文字列バッファに改行コードを付加し、エグゼキュートメソッドを呼ぶ。
            if (e.KeyData == Keys.Return)
            {
                // Only a flag is set here; the KeyPress handler does the work for Enter, Backspace
                // and Tab.
                entered = true;
            }

            //BackSpaceキーが入力されていたら、バックスペースの処理をKeyPressメソッドでする。
            else if (e.KeyData == Keys.Back)
            {
                backSpaced = true;
            }

            else if (e.KeyData == Keys.Tab)
            {
                tabbed = true;
            }

            else if (e.KeyData == Keys.Up)//ひとつ前に入力したコマンドを表示する
            {

                // Example with 3 entries: the first Up shows index 2, then 1, then 0, and further
                // presses stay at 0.
                if (cmdHistory.Count == 0)
                {
                    return;
                }

                if (cmdHistoryPosition == -1)
                {
                    cmdHistoryPosition = cmdHistory.Count - 1;
                }
                else if (cmdHistoryPosition > 0)
                {
                    cmdHistoryPosition--;
                }

                clearCursor();

                // Cuts the current buffer's text from the end of the label before showing the
                // history entry; this relies on the label ending with cmdBuf once the cursor is
                // removed.
                label1.Text = label1.Text.Substring(0, label1.Text.Length - cmdBuf.Length);
                label1.Text += cmdHistory[cmdHistoryPosition] + settings.cursor;
                cmdBuf = (string)cmdHistory[cmdHistoryPosition];
            }

            else if (e.KeyData == Keys.Down)//ひとつ後に入力したコマンドを表示する
            {

                // When no entry is being browsed (-1), Down moves to index 0, the oldest entry. At
                // the newest entry, Down does nothing.
                if (cmdHistoryPosition < cmdHistory.Count - 1)
                {
                    clearCursor();

                    cmdHistoryPosition++;
                    label1.Text = label1.Text.Substring(0, label1.Text.Length - cmdBuf.Length);
                    label1.Text += cmdHistory[cmdHistoryPosition] + settings.cursor;
                    cmdBuf = (string)cmdHistory[cmdHistoryPosition];
                }
            }

        }

        private void clearCursor()
        {
            // Only a last character equal to settings.cursor is removed, so calling this twice
            // never strips a typed character.
            if (label1.Text.Substring(label1.Text.Length - 1, 1) == settings.cursor)
            {
                label1.Text = label1.Text.Substring(0, label1.Text.Length - 1);
            }
        }

    }
}
