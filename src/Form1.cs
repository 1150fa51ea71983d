/*
 * Helps translate game scripts in three steps, plus a separate install step. Extract reads every
 * file in the original folder and writes the text between the first and last double quote of each
 * line, as "index: text", into original_lines. Import reads the matching file from
 * translated_lines and splices each translated text back between the quotes of the indexed script
 * line, saving the result into translated. Choosing the game folder instead writes the embedded
 * font, two Ren'Py common files and twelve scripts straight into the game, removing their compiled
 * .rpyc files first. All working folders sit under the program's base directory, and every step
 * appends messages to the shared log box.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace VA_11_KIDS_TranslationTool
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Every folder path below is built by plain string concatenation with a leading backslash,
        /// not Path.Combine.
        /// </summary>
        private static readonly string ROOT = AppDomain.CurrentDomain.BaseDirectory;
        /// <summary>
        /// Source scripts, read by both extract and import; the same files must be used for both
        /// steps so that line indices still match.
        /// </summary>
        private static readonly string origDir = ROOT + @"\original";
        /// <summary>
        /// Extraction output: one name.txt per script, holding "index: text" lines.
        /// </summary>
        private static readonly string origLinesDir = ROOT + @"\original_lines";
        /// <summary>
        /// Import output: one name.rpy per script that had a translation file.
        /// </summary>
        private static readonly string transDir = ROOT + @"\translated";
        /// <summary>
        /// Translation input that the user fills in; import looks here for name.txt matching each
        /// script in origDir.
        /// </summary>
        private static readonly string transLinesDir = ROOT + @"\translated_lines";
        public Form1()
        {
            InitializeComponent();
        }

        private void btnExtract_Click(object sender, EventArgs e)
        {
            try
            {
                // On Yes the empty folder is created and opened in the shell, and the method
                // returns, since there is nothing to extract yet.
                if (!Directory.Exists(origDir))
                {
                    DialogResult dr = MessageBox.Show("Нельзя выделить строки текста: папка original отсутствует. Создать её?", "Error", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                    if (dr == DialogResult.Yes)
                    {
                        Directory.CreateDirectory(origDir);
                        Process.Start(origDir);
                        return;
                    }
                }
                if (!Directory.Exists(origLinesDir))
                {
                    Directory.CreateDirectory(origLinesDir);
                }

                // Takes every top-level file regardless of extension; subfolders are not searched.
                string[] scripts = Directory.GetFiles(origDir);
                if (scripts.Length < 1)
                {
                    logTextBox.Text += "\r\nВ папке для оригинальных скриптов нет самих скриптов.";
                    MessageBox.Show("Нет файлов для извлечения строк из них.", "Ой", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    logTextBox.ScrollToCaret();
                    return;   
                }
                foreach(string script in scripts)
                {
                    try
                    {
                        string[] lines = File.ReadAllLines(script);

                        List<string> outList = new List<string>();
                        for (int i = 0; i < lines.Length; ++i)
                        {
                            string line = lines[i];
                            int quotePos = line.IndexOf('"');
                            int lastQuotePos = line.LastIndexOf('"');
                            if (quotePos == lastQuotePos)
                                continue;
                            else outList.Add(i + ": " + line.Substring(quotePos + 1, lastQuotePos - quotePos - 1));
                        }

                        // A write failure aborts the whole run, while a read failure reaches the
                        // outer per-file catch, which logs it and moves on to the next script.
                        try
                        {
                            string scriptName = getScriptName(script);

                            // getScriptName returns the name with its leading separator, so this
                            // concatenation yields origLinesDir\name.txt without adding a
                            // separator.
                            File.WriteAllLines(origLinesDir + scriptName + ".txt", outList, Encoding.UTF8);
                        }
                        catch (Exception ie)
                        {
                            string msg = "Операция прекращена.\r\nНе удалось записать файл " + script + ":\r\n\r\n" + ie.Message;
                            logTextBox.Text += "\r\n" + msg;
                            MessageBox.Show(msg, "Не удалось записать файл", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            logTextBox.ScrollToCaret();
                            return;
                        }
                    }
                    catch(Exception ex)
                    {
                        string msg = "Не удалось обработать файл " + script + ":\r\n\r\n" + ex.Message;
                        logTextBox.Text += "\r\n" + msg;
                        MessageBox.Show(msg, "Не удалось прочитать файл", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        continue;
                    }
                }

                // Reached even when some scripts failed in the per-file catch above, so the log
                // has to be checked for earlier errors.
                logTextBox.Text += "\r\nSUCCESS! Извлечено успешно.";
                DialogResult dr2 = MessageBox.Show("Извлечение прошло успешно!\nОткрыть папку с файлами с извлечёнными строками?", "Success!", MessageBoxButtons.YesNo, MessageBoxIcon.None);
                if (dr2 == DialogResult.Yes)
                {
                    Process.Start(origLinesDir);
                }
            }
            catch (Exception ex) 
            {
                logTextBox.Text += "\r\n" + ex.Message;
                MessageBox.Show(ex.Message, "Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            logTextBox.ScrollToCaret();
        }

        /// <summary>
        /// Rebuilds each script from its translated lines; the inner catches mirror extract: a
        /// write failure aborts, and any other error skips only that script.
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            try
            {
                if (!Directory.Exists(origDir))
                {
                    DialogResult dr = MessageBox.Show("Нельзя применить строки текста: папка с оригинальными скриптами отсутствует. Создать её?", "Error", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                    if (dr == DialogResult.Yes)
                    {
                        Directory.CreateDirectory(origDir);
                        Process.Start(origDir);
                        return;
                    }
                }
                if (!Directory.Exists(transDir))
                {
                    Directory.CreateDirectory(transDir);
                }

                string[] scripts = Directory.GetFiles(origDir);
                if (scripts.Length < 1)
                {
                    logTextBox.Text += "\r\nВ папке для оригинальных скриптов нет самих скриптов.";
                    MessageBox.Show("В папке для оригинальных скриптов нет самих скриптов.", "Ой", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    logTextBox.ScrollToCaret();
                    return;
                }

                for (int i = 0; i < scripts.Length; ++i)
                {
                    string script = scripts[i];
                    // Holds the last parsed index, so the error message below points at the script
                    // line being patched when an exception occurs.
                    int curline = 0; // для информативности

                    try
                    {
                        string scriptName = getScriptName(script);
                        string translatedLines = transLinesDir + scriptName + ".txt";

                        // Scripts without a translation file produce no output at all, so
                        // translated ends up holding only the scripts that were translated.
                        if (!File.Exists(translatedLines))
                        {
                            logTextBox.Text += "\r\n   Файл перевода отсутствует для " + scriptName + ". Пропускаем этот скрипт.";
                            continue;
                        }

                        string[] script_lines = File.ReadAllLines(script);
                        string[] transl_lines = File.ReadAllLines(translatedLines);

                        for (int j = 0; j < transl_lines.Length; ++j)
                        {
                            string line = transl_lines[j];
                            // Blank or one-character lines, such as empty separators, are ignored.
                            if (line.Length < 2)
                                continue;
                            // Rejects both a missing colon (-1) and a colon in first position (0).
                            // The first colon is used, so colons inside the translated text are
                            // kept. j in the log is the zero-based line of the translation file.
                            int linePos = line.IndexOf(':');
                            if (linePos < 1)
                            {
                                logTextBox.Text += "\r\nNo string index at " + j;
                                continue;
                            }

                            try
                            {
                                // Example: "12: Привет" gives curline 12; non-numeric prefixes are
                                // logged and skipped.
                                curline = Int32.Parse(line.Substring(0, linePos));
                            }
                            catch (Exception)
                            {
                                logTextBox.Text += "\r\nНе удалось получить номер строки: \"" + line + "\". Пропускаем.";
                                continue;
                            }

                            // An index past the end of the script throws, which lands in the
                            // per-file catch: that script is not written and the message names
                            // curline.
                            string sl = script_lines[curline];
                            // Trim drops the space left after the colon. Em and en dashes are
                            // turned into plain hyphens before insertion.
                            string tl = line.Substring(linePos + 1).Trim().Replace('—', '-').Replace('–', '-');

                            // Example: sl is e "Hello" (narration) and tl is Привет, so sub1 is e
                            // " and sub2 is " (narration), giving e "Привет" (narration); text
                            // outside the outer quotes is kept. A target line with no quote makes
                            // LastIndexOf return -1 and Substring throws.
                            string sub1 = sl.Substring(0, sl.IndexOf('"') + 1);
                            string sub2 = sl.Substring(sl.LastIndexOf('"'));

                            script_lines[curline] = sub1 + tl + sub2;
                        }

                        try
                        {
                            // The output is always named .rpy, whatever the source file's
                            // extension.
                            File.WriteAllLines(transDir + scriptName + ".rpy", script_lines, Encoding.UTF8);
                        }
                        catch (Exception ie)
                        {
                            string msg = "Операция прекращена.\r\nНе удалось записать файл " + script + ":\r\n\r\n" + ie.Message;
                            logTextBox.Text += "\r\n" + msg;
                            MessageBox.Show(msg, "Не удалось записать файл", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            logTextBox.ScrollToCaret();
                            return;
                        }
                    }
                    catch (Exception ex)
                    {
                        string msg = "Не удалось обработать файл " + script + " (предположительно из-за строки " + curline + "):\r\n\r\n" + ex.Message;
                        logTextBox.Text += "\r\n" + msg;
                        MessageBox.Show(msg, "Не удалось обработать файл", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        continue;
                    }
                }

                // As in extract, shown even if some scripts were skipped or failed.
                logTextBox.Text += "\r\nSUCCESS! Переведённые скрипты успешно сохранены.";
                DialogResult dr2 = MessageBox.Show("Применение прошло успешно!\r\nОткрыть папку с переведёнными скриптами?", "Success!", MessageBoxButtons.YesNo, MessageBoxIcon.None);
                if (dr2 == DialogResult.Yes)
                {
                    Process.Start(transDir);
                }

            }
            catch (Exception ex)
            {
                logTextBox.Text += "\r\n" + ex.Message;
                MessageBox.Show(ex.Message, "Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            logTextBox.ScrollToCaret();
        }

        /// <summary>
        /// Returns the text from the last path separator, \ or /, up to the last dot, keeping the
        /// separator. Example: C:\a\script.rpy gives \script.
        /// </summary>
        private string getScriptName(string filename)
        {
            // The name keeps its leading separator, and callers append it directly to a folder
            // constant. With no dot in the path, or with the last dot inside a folder name, dot -
            // slash is negative and Substring throws, which is caught by the callers' handlers.
            int slash = filename.LastIndexOfAny(new[] { '\\', '/' });
            int dot = filename.LastIndexOf('.');
            return filename.Substring(slash, dot - slash);
        }

        /// <summary>
        /// Process.Start with a folder path opens that folder in the shell.
        /// </summary>
        private void btnOpenDir_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start(ROOT);
            }
            catch(Exception ex)
            {
                logTextBox.Text += "\r\n" + ex.Message;
                MessageBox.Show(ex.Message, "Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
                logTextBox.ScrollToCaret();
            }
        }

        /// <summary>
        /// Creates the folder on first use, then opens it so translated .txt files can be dropped
        /// in.
        /// </summary>
        private void btnCreateTranslatedLinesFolder_Click(object sender, EventArgs e)
        {
            try
            {
                if (!Directory.Exists(transLinesDir))
                {
                    Directory.CreateDirectory(transLinesDir);
                }
                Process.Start(transLinesDir);
            }
            catch (Exception ex)
            {
                logTextBox.Text += "\r\n" + ex.Message;
                MessageBox.Show(ex.Message, "Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
                logTextBox.ScrollToCaret();
            }
        }

        /// <summary>
        /// Copies the whole log to the clipboard, then clears the selection so the box does not
        /// stay highlighted.
        /// </summary>
        private void btnCopyLog_Click(object sender, EventArgs e)
        {
            logTextBox.SelectAll();
            logTextBox.Copy();
            logTextBox.DeselectAll();
        }
        /// <summary>
        /// Installs the bundled translation into the game folder given by path, which button2_Click
        /// has already checked.
        /// </summary>
        private void extract(string path)
        {
            try
            {
                //Resload
                List<byte[]> ScriptFiles = new List<byte[]>() { Properties.Resources.auditorium, Properties.Resources.auditoriuminside, Properties.Resources.classroom, Properties.Resources._base, Properties.Resources.ending, Properties.Resources.entrance, Properties.Resources.gui, Properties.Resources.menus, Properties.Resources.options, Properties.Resources.screens, Properties.Resources.script, Properties.Resources.yard};
                // Parallel to ScriptFiles by position: entry i names the file for resource i, so
                // both lists must stay in the same order and length.
                List<string> ScriptFileNames = new List<string>() { "auditorium", "auditoriuminside", "classroom", "base", "ending", "entrance", "gui", "menus", "options", "screens", "script", "yard" };
                string GamePath = path + @"\game\";
                string fontPath = GamePath + "font.ttf";
                string LayoutPath = path + @"\renpy\common\00layout.rpy";
                string ActionPath = path + @"\renpy\common\00action_file.rpy";
                        
                //Clear old files
                if (File.Exists(LayoutPath + "c")) File.Delete(LayoutPath + "c");
                // The compiled .rpyc counterparts are deleted so that Ren'Py rebuilds them from
                // the rewritten .rpy sources instead of loading stale compiled code.
                if (File.Exists(ActionPath + "c")) File.Delete(ActionPath + "c");

                // These three writes overwrite the game's files. A failure here jumps to the outer
                // catch and skips all script files.
                File.WriteAllBytes(fontPath, Properties.Resources.font);
                File.WriteAllBytes(LayoutPath, Properties.Resources._00layout);
                File.WriteAllBytes(ActionPath, Properties.Resources._00action_file);

                // A failure on one script is logged and shown, and the loop goes on; the success
                // message below is still shown afterwards.
                for (int i = 0; i < ScriptFiles.Count; i++)
                {
                    string file = ScriptFileNames[i];
                    try
                    {
                        string filename = GamePath + file + @".rpy";
                        string filenamec = GamePath + file + @".rpyc";
                        if (File.Exists(filenamec)) File.Delete(filenamec);
                        File.WriteAllBytes(filename, ScriptFiles[i]);
                    }
                    catch (Exception ex)
                    {
                        string errMsg = "Не удалось обработать файл " + file + ":\r\n\r\n" + ex.Message;
                        logTextBox.Text += "\r\n" + errMsg;
                        MessageBox.Show(errMsg, "Не удалось обработать файл", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                    
                logTextBox.Text += "\r\nSUCCESS! Перевод применён успешно.";
                MessageBox.Show("Перевод применён успешно!", "Готово", MessageBoxButtons.OK);
            }
            catch (Exception ex)
            {
                logTextBox.Text += "\r\n" + ex.Message;
                MessageBox.Show(ex.Message, "Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);            
            }
            logTextBox.ScrollToCaret();
        }
        /// <summary>
        /// Entry point for installing the translation, reached from the large button.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            // The dialog starts at the program's folder.
            folderBrowserDialog1.SelectedPath = ROOT;
            
            // The dialog result is not checked: on Cancel, SelectedPath keeps its earlier value,
            // which then fails or passes the exe check below.
            folderBrowserDialog1.ShowDialog();
            string path = folderBrowserDialog1.SelectedPath;
            // Only a folder that holds VA11HallAKIDS.exe directly, the game root, is accepted. Its
            // game and renpy\common subfolders are then written to.
            if(!File.Exists(path + @"\VA11HallAKIDS.exe"))
            {
                MessageBox.Show("Выбрана неподходящая папка. Выберите папку с игрой \"VA-11 Hall-A KIDS!\",\nа именно корневую папку, где лежит VA11HallAKIDS.exe", "Deployment", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            extract(path);
        }

        /// <summary>
        /// Wired to MouseEnter in the designer; the MouseLeave handler restores white, and
        /// Transparent is reapplied each time.
        /// </summary>
        private void button2_MouseHover(object sender, EventArgs e)
        {
            button2.ForeColor = Color.FromArgb(208, 68, 88);
            button2.BackColor = Color.Transparent;
        }

        private void button2_MouseLeave(object sender, EventArgs e)
        {
            button2.ForeColor = Color.White;
            button2.BackColor = Color.Transparent;
        }
    }
}
