/*
 * Supplies ready-made VBScript snippets for the editor: flow-control skeletons, With blocks that
 * create and fill Mastercam objects, CreateObject guards for COM servers, and helper procedures.
 * Each static property builds its text in a fresh StringBuilder on every read and returns it, so
 * nothing is cached or shared and the getters can be read in any order. Placeholders such as
 * <condition> or <min> are literal text for the user to replace. Most lines end with
 * Environment.NewLine from AppendLine. Where a body line is written as a tab followed by
 * AppendLine("\n"), the tab is followed by a bare LF and then Environment.NewLine. Error texts for
 * the CreateObject guards come from the VBScriptErrorMessages resources and are spliced into
 * VBScript string literals.
 */
namespace Editor.Common.SyntaxLanguages.MastercamVBScript.QuickCodeProvider
{
    using System.Text;
    using Resources.Strings;

    /// <summary>
    /// This class contains member variables and helper methods to insert Mastercam VBScript code.
    /// </summary>
    public static class QuickCodeProvider
    {
        // Constant for a Quotation Mark
        private const string Quote = "\"";

        #region Flow Control Snippets

        /// <summary>
        /// Gets the IF Template snippet.
        /// </summary>
        /// <value>The If Template.</value>
        public static string IfTemplate
        {
            // Builds an If/Else/End If skeleton with one indented body slot per branch; on Windows
            // the result is "If <condition> Then\r\n\t\n\r\nElse\r\n\t\n\r\nEnd If\r\n".
            get
            {
                // AppendLine returns the same builder it was called on, so chaining it onto the
                // constructor leaves template holding that builder with the first line already
                // ended.
                StringBuilder template = new StringBuilder("If <condition> Then").AppendLine();
                template.Append("\t");
                // AppendLine("\n") writes a bare LF and then Environment.NewLine, so the preceding
                // tab ends up alone on an indented line and an empty line follows it.
                template.AppendLine("\n");
                template.Append("Else").AppendLine();
                template.Append("\t");
                template.AppendLine("\n");
                // The returned text ends with a line break after End If, unlike the Mastercam
                // object snippets further down, which stop right after their last keyword.
                template.Append("End If").AppendLine();

                return template.ToString();
            }
        }

        /// <summary>
        /// Gets the IF - ELSE IF Template snippet.
        /// </summary>
        /// <value>The IF - ELSE IF Template.</value>
        public static string IfElseIfTemplate
        {
            // Uses the same layout as IfTemplate but adds an ElseIf branch between the If and Else
            // bodies, so the result has three indented body slots, each followed by an empty line.
            get
            {
                StringBuilder template = new StringBuilder("If <condition> Then").AppendLine();
                template.Append("\t");
                template.AppendLine("\n");
                template.Append("ElseIf <condition> Then").AppendLine();
                template.Append("\t");
                template.AppendLine("\n");
                template.Append("Else").AppendLine();
                template.Append("\t");
                template.AppendLine("\n");
                template.Append("End If").AppendLine();

                return template.ToString();
            }
        }

        /// <summary>
        /// Gets the WHILE Template snippet.
        /// </summary>
        /// <value>The WHILE Template.</value>
        public static string WhileTemplate
        {
            // Produces a While ... Wend loop with a single indented body slot; the condition stays
            // as the <condition> placeholder.
            get
            {
                StringBuilder template = new StringBuilder("While <condition>").AppendLine();
                template.Append("\t");
                template.AppendLine("\n");
                template.Append("Wend").AppendLine();
                return template.ToString();
            }
        }

        /// <summary>
        /// Gets the Select Template snippet.
        /// </summary>
        /// <value>The SELECT Template.</value>
        public static string SelectTemplate
        {
            get
            {
                // In this variant only "Case 1" carries a tab, which comes from the single
                // Append("\t"). "Case 2", "Case Else" and "End Select" start at column zero, and
                // each Case label is followed by two line breaks.
                StringBuilder template = new StringBuilder("Select Case variableName").AppendLine();
                template.Append("\t");
                template.Append("Case 1");
                template.AppendLine("\n");
                template.Append("Case 2");
                template.AppendLine("\n");
                template.Append("Case Else");
                template.AppendLine("\n");
                // No AppendLine follows End Select, so the returned text has no trailing line
                // break.
                template.Append("End Select");

                return template.ToString();
            }
        }

        /// <summary>
        /// Gets the Select Template snippet.
        /// </summary>
        /// <value>The SELECT Template.</value>
        public static string SelectCaseTemplate
        {
            // Every Case label here is tab-indented and followed by its own tab-indented empty
            // body line, which gives four branches counting Case Else before the closing End
            // Select.
            get
            {
                StringBuilder template = new StringBuilder("Select Case <test expression>").AppendLine();
                template.Append("\t");
                template.Append("Case <test1>").AppendLine();
                template.Append("\t");
                template.AppendLine("\n");
                template.Append("\t");
                template.Append("Case <test2>").AppendLine();
                template.Append("\t");
                template.AppendLine("\n");
                template.Append("\t");
                template.Append("Case <test3>").AppendLine();
                template.Append("\t");
                template.AppendLine("\n");
                template.Append("\t");
                template.Append("Case Else").AppendLine();
                template.Append("\t");
                template.AppendLine("\n");
                template.Append("End Select").AppendLine();

                return template.ToString();
            }
        }

        /// <summary>
        /// Gets the For - Next Template snippet.
        /// </summary>
        /// <value>The For - Next Template.</value>
        public static string ForNextTemplate
        {
            get
            {
                // The loop counter is declared with Dim before the loop; the bounds stay as the
                // <min> and <max> placeholders.
                StringBuilder template = new StringBuilder("Dim counter").AppendLine();
                template.Append("For counter = <min> to <max>").AppendLine();
                template.Append("\t");
                template.AppendLine("\n");
                template.Append("Next").AppendLine();

                return template.ToString();
            }
        }

        /// <summary>
        /// Gets the For Each Template snippet.
        /// </summary>
        /// <value>The For Each Template.</value>
        public static string ForEachTemplate
        {
            get
            {
                // Produces a For Each loop over the <group> placeholder, with one indented body
                // slot before Next.
                StringBuilder template = new StringBuilder("For Each <element> In <group>").AppendLine();
                template.Append("\t");
                template.AppendLine("\n");
                template.Append("Next").AppendLine();

                return template.ToString();
            }
        }

        #endregion

        #region  Mastercam Object Snippets

        /// <summary>
        /// Gets the Mastercam Arc Template snippet.
        /// </summary>
        /// <value>The Mastercam Arc Template.</value>
        public static string MastercamArcTemplate
        {
            // Creates an mcAr object and sets its fields inside a With block. X, Y, Z, R and SA
            // start at 0, SW starts at 360, and VIEW is set to the mcVIEW_TOP constant.
            get
            {
                StringBuilder template = new StringBuilder("Dim CArc").AppendLine();
                template.Append("Set CArc = New mcAr").AppendLine();
                template.Append("With CArc").AppendLine();
                template.Append("\t");
                template.Append(".X = 0").AppendLine();
                template.Append("\t");
                template.Append(".Y = 0").AppendLine();
                template.Append("\t");
                template.Append(".Z = 0").AppendLine();
                template.Append("\t");
                template.Append(".R = 0").AppendLine();
                template.Append("\t");
                template.Append(".SA = 0").AppendLine();
                template.Append("\t");
                template.Append(".SW = 360").AppendLine();
                template.Append("\t");
                template.Append(".VIEW = mcVIEW_TOP").AppendLine();
                // Like every Mastercam object snippet in this region, the text stops at End With
                // with no trailing line break.
                template.Append("End With");

                return template.ToString();
            }
        }

        /// <summary>
        /// Gets the Mastercam Line Template snippet.
        /// </summary>
        /// <value>The Mastercam Line Template.</value>
        public static string MastercamLineTemplate
        {
            get
            {
                // Creates an mcLn object whose two endpoints, X1/Y1/Z1 and X2/Y2/Z2, all start at
                // 0.
                StringBuilder template = new StringBuilder("Dim CLine").AppendLine();
                template.Append("Set CLine = New mcLn").AppendLine();
                template.Append("With CLine").AppendLine();
                template.Append("\t");
                template.Append(".X1 = 0").AppendLine();
                template.Append("\t");
                template.Append(".Y1 = 0").AppendLine();
                template.Append("\t");
                template.Append(".Z1 = 0").AppendLine();
                template.Append("\t");
                template.Append(".X2 = 0").AppendLine();
                template.Append("\t");
                template.Append(".Y2 = 0").AppendLine();
                template.Append("\t");
                template.Append(".Z2 = 0").AppendLine();
                template.Append("End With");

                return template.ToString();
            }
        }

        /// <summary>
        /// Gets the Mastercam Point Template snippet.
        /// </summary>
        /// <value>The Mastercam Point Template.</value>
        public static string MastercamPointTemplate
        {
            get
            {
                // Creates an mcPt object with X, Y and Z set to 0.
                StringBuilder template = new StringBuilder("Dim CPoint").AppendLine();
                template.Append("Set CPoint = New mcPt").AppendLine();
                template.Append("With CPoint").AppendLine();
                template.Append("\t");
                template.Append(".X = 0").AppendLine();
                template.Append("\t");
                template.Append(".Y = 0").AppendLine();
                template.Append("\t");
                template.Append(".Z = 0").AppendLine();
                template.Append("End With");

                return template.ToString();
            }
        }

        /// <summary>
        /// Gets a Mastercam Rectangle Template snippet.
        /// </summary>
        /// <value>The Mastercam Rectangle Template.</value>
        public static string MastercamRectangleTemplate
        {
            get
            {
                // Creates an mcRe object from two corners, X1/Y1 and X2/Y2, plus a single Z value;
                // all five fields start at 0.
                StringBuilder template = new StringBuilder("Dim CRect").AppendLine();
                template.Append("Set CRect = New mcRe").AppendLine();
                template.Append("With CRect").AppendLine();
                template.Append("\t");
                template.Append(".X1 = 0").AppendLine();
                template.Append("\t");
                template.Append(".Y1 = 0").AppendLine();
                template.Append("\t");
                template.Append(".X2 = 0").AppendLine();
                template.Append("\t");
                template.Append(".Y2 = 0").AppendLine();
                template.Append("\t");
                template.Append(".Z = 0").AppendLine();
                template.Append("End With");

                return template.ToString();
            }
        }

        /// <summary>
        /// Gets the Mastercam Leads Template snippet.
        /// </summary>
        /// <value>The Mastercam Leads Template.</value>
        public static string MastercamLeadsTemplate
        {
            get
            {
                // Creates a McLeads object and fills its line and arc fields with fixed starting
                // values that the user edits after insertion.
                StringBuilder template = new StringBuilder("Dim CLeads").AppendLine();
                template.Append("Set CLeads = New McLeads").AppendLine();
                template.Append("With CLeads").AppendLine();
                template.Append("\t");
                template.Append(".LineLength = 1").AppendLine();
                template.Append("\t");
                template.Append(".LineTangent = True").AppendLine();
                template.Append("\t");
                template.Append(".LineRampHeight = 10").AppendLine();
                template.Append("\t");
                template.Append(".Usearc = False").AppendLine();
                template.Append("\t");
                template.Append(".ArcRadius = False").AppendLine();
                template.Append("\t");
                template.Append(".ArcSweep = 1").AppendLine();
                template.Append("\t");
                template.Append(".ArcHelixHeight = 1").AppendLine();
                template.Append("End With");

                return template.ToString();
            }
        }

        /// <summary>
        /// Gets the Mastercam Depth Cuts Template snippet.
        /// </summary>
        /// <value>The Mastercam Depth Cuts Template.</value>
        public static string MastercamDepthCutsTemplate
        {
            get
            {
                // Creates a McDepthCuts object with MaxStep set to 2 and FinalStep set to 1.
                StringBuilder template = new StringBuilder("Dim CDepthCuts").AppendLine();
                template.Append("Set CDepthCuts = New McDepthCuts").AppendLine();
                template.Append("With CDepthCuts").AppendLine();
                template.Append("\t");
                template.Append(".MaxStep = 2").AppendLine();
                template.Append("\t");
                template.Append(".FinalStep = 1").AppendLine();
                template.Append("End With");

                return template.ToString();
            }
        }

        /// <summary>
        /// Gets the Mastercam Override Template snippet
        /// </summary>
        /// <value>The Mastercam Override Template.</value>
        public static string MastercamOverrideTemplate
        {
            get
            {
                // Creates a McOverride object. DepthOn, FeedRateOn and SpindleSpeedOn start False.
                // FeedRatePercentOn and SpindleSpeedPercentOn are set to 100, and FeedRate and
                // SpindleSpeed are also set to 100.
                StringBuilder template = new StringBuilder("Dim COverride").AppendLine();
                template.Append("Set COverride = New McOverride").AppendLine();
                template.Append("With COverride").AppendLine();
                template.Append("\t");
                template.Append(".DepthOn = False").AppendLine();
                template.Append("\t");
                template.Append(".Depth  = 0").AppendLine();
                template.Append("\t");
                template.Append(".FeedRateOn = False").AppendLine();
                template.Append("\t");
                template.Append(".FeedRate = 100").AppendLine();
                template.Append("\t");
                template.Append(".FeedRatePercentOn = 100").AppendLine();
                template.Append("\t");
                template.Append(".SpindleSpeedOn = False").AppendLine();
                template.Append("\t");
                template.Append(".SpindleSpeed = 100").AppendLine();
                template.Append("\t");
                template.Append(".SpindleSpeedPercentOn = 100").AppendLine();
                template.Append("End With");

                return template.ToString();
            }
        }

        #endregion

        #region Mastercam Function Snippets

        /// <summary>
        /// Gets the FileSystemObject Template snippet.
        /// </summary>
        /// <value>The FileSystemObject Template.</value>
        public static string FileSystemObjectTemplate
        {
            get
            {
                // Emits a CreateObject guard: if the object comes back as Nothing, ShowString
                // displays the resource message and End stops the script before any later code
                // uses the variable.
                StringBuilder template = new StringBuilder("Dim FSO").AppendLine();
                // The C# \" escapes become plain double quotes, so the generated line reads Set
                // FSO = CreateObject("Scripting.FileSystemObject").
                template.Append("Set FSO = CreateObject(\"Scripting.FileSystemObject\")").AppendLine();
                template.Append("If FSO Is Nothing Then").AppendLine();
                // The resource string is placed as-is between VBScript double quotes. It must not
                // itself contain a double quote, or the ShowString argument would not stay a
                // single literal.
                template.Append("\t" + "ShowString(\"" + VBScriptErrorMessages.FileSystemObject + "\")").AppendLine();
                template.Append("\t" + "End").AppendLine();
                template.Append("End If").AppendLine();

                return template.ToString();
            }
        }

        /// <summary>
        /// Gets the WScript Template snippet.
        /// </summary>
        /// <value>The Mastercam WScript Template.</value>
        public static string WScriptTemplate
        {
            get
            {
                // Follows the same guard pattern for a WScript.Shell object held in WSH.
                StringBuilder template = new StringBuilder("Dim WSH").AppendLine();
                template.Append("Set WSH = CreateObject(\"WScript.Shell\")").AppendLine();
                template.Append("If WSH Is Nothing Then").AppendLine();
                // This guard reuses the WindowsScriptingHost message, as the Notepad snippet does
                // for the same object.
                template.Append("\t" + "ShowString(\"" + VBScriptErrorMessages.WindowsScriptingHost + "\")").AppendLine();
                template.Append("\t" + "End").AppendLine();
                template.Append("End If").AppendLine();

                return template.ToString();
            }
        }

        /// <summary>
        /// Gets the MS Word Template snippet.
        /// </summary>
        /// <value>The MS Word Template.</value>
        public static string MSWordTemplate
        {
            get
            {
                // Follows the same guard pattern for a Word.Application automation object, with
                // the MSWord message.
                StringBuilder template = new StringBuilder("Dim Word").AppendLine();
                template.Append("Set Word = CreateObject(\"Word.Application\")").AppendLine();
                template.Append("If Word Is Nothing Then").AppendLine();
                template.Append("\t" + "ShowString(\"" + VBScriptErrorMessages.MSWord + "\")").AppendLine();
                template.Append("\t" + "End").AppendLine();
                template.Append("End If").AppendLine();

                return template.ToString();
            }
        }

        /// <summary>
        /// Gets the MS Excel Template snippet.
        /// </summary>
        /// <value>The MS Excel Template.</value>
        public static string MSExcelTemplate
        {
            get
            {
                // Follows the same guard pattern for an Excel.Application automation object, with
                // the MSExcel message.
                StringBuilder template = new StringBuilder("Dim Excel").AppendLine();
                template.Append("Set Excel = CreateObject(\"Excel.Application\")").AppendLine();
                template.Append("If Excel Is Nothing Then").AppendLine();
                template.Append("\t" + "ShowString(\"" + VBScriptErrorMessages.MSExcel + "\")").AppendLine();
                template.Append("\t" + "End").AppendLine();
                template.Append("End If").AppendLine();

                return template.ToString();
            }
        }

        /// <summary>
        /// Gets the Notepad Template snippet.
        /// </summary>
        /// <value>The Notepad Template.</value>
        public static string NotepadTemplate
        {
            get
            {
                // Both names are declared on one Dim line. Notepad only ever receives a string, so
                // it is assigned without Set.
                StringBuilder template = new StringBuilder("Dim WSH, Notepad").AppendLine();
                template.Append("Set WSH = CreateObject(\"WScript.Shell\")").AppendLine();
                template.Append("If WSH Is Nothing Then").AppendLine();
                template.Append("\t" + "ShowString(\"" + VBScriptErrorMessages.WindowsScriptingHost + "\")").AppendLine();
                template.Append("\t" + "End").AppendLine();
                template.Append("End If").AppendLine();
                // The empty line separates the guard from the path assignment.
                template.AppendLine();
                // Generates Notepad = WSH.ExpandEnvironmentStrings("%WinDir%") & "\NOTEPAD.EXE",
                // where the C# \\ becomes one backslash. If %WinDir% expands to C:\Windows,
                // Notepad holds C:\Windows\NOTEPAD.EXE.
                template.Append("Notepad = WSH.ExpandEnvironmentStrings(\"%WinDir%\") & \"\\NOTEPAD.EXE\"").AppendLine();

                return template.ToString();
            }
        }

        /// <summary>
        /// Gets the AutoCAD Template snippet.
        /// </summary>
        /// <value>The AutoCAD Template.</value>
        public static string AutoCADTemplate
        {
            get
            {
                // Follows the same guard pattern for an AutoCAD.Application object, with the
                // AutoCAD message.
                StringBuilder template = new StringBuilder("Dim ACAD").AppendLine();
                template.Append("Set ACAD = CreateObject(\"AutoCAD.Application\")").AppendLine();
                template.Append("If ACAD Is Nothing Then").AppendLine();
                template.Append("\t" + "ShowString(\"" + VBScriptErrorMessages.AutoCAD + "\")").AppendLine();
                template.Append("\t" + "End").AppendLine();
                template.Append("End If").AppendLine();

                return template.ToString();
            }
        }

        /// <summary>
        /// Gets the Add Back Slash Template snippet.
        /// </summary>
        /// <value>The Add Back Slash Template.</value>
        public static string AddBackSlashTemplate
        {
            get
            {
                StringBuilder template = new StringBuilder("Function AddBackSlash(sPath)").AppendLine();
                // This is a single-line If, so the condition guards only the append. The C#
                // "\"\\\"" produces the VBScript literal "\" with one backslash. For example,
                // C:\Temp becomes C:\Temp\, while C:\Temp\ is left unchanged.
                template.Append("If Right(sPath, 1) <> \"\\\" Then sPath = sPath & \"\\\"").AppendLine();
                // This line runs for every input because the If on the line above ends there;
                // assigning to the function name sets its return value.
                template.Append("\t" + "AddBackSlash = sPath").AppendLine();
                template.Append("End Function").AppendLine();

                return template.ToString();
            }
        }

        /// <summary>
        /// Gets the Browse For Folder Template snippet.
        /// </summary>
        /// <value>The Browse For Folder Template.</value>
        public static string BrowseForFolderTemplate
        {
            get
            {
                // Emits calling code first and the BrowseForFolder function after it. VBScript
                // makes procedures declared anywhere in the script callable, so the call ahead of
                // the definition works.
                StringBuilder template = new StringBuilder("Dim strPath").AppendLine();
                template.Append("' -- Prompt user for a folder").AppendLine();
                template.Append("strPath = BrowseForFolder").AppendLine();
                template.AppendLine();
                // An empty result makes the generated script stop with End, so code inserted after
                // this block can rely on strPath holding a folder path.
                template.Append("If strPath = vbNullString Then").AppendLine();
                template.Append("\t" + "End").AppendLine();
                template.Append("End If").AppendLine();
                template.AppendLine();
                template.AppendLine();

                template.Append("Function BrowseForFolder()").AppendLine();
                template.AppendLine();
                // With On Error Resume Next, a failure inside the function does not halt the
                // script. If BrowseForFolder yields Nothing, the error raised by reading .Self
                // shows up later in Err.Number.
                template.Append("On Error Resume Next").AppendLine();
                template.AppendLine();
                // Both constants are 0 and go in as the first and third arguments of
                // Shell.Application's BrowseForFolder. The fourth argument is the literal
                // "Desktop".
                template.Append("Const WINDOW_HANDLE = 0").AppendLine();
                template.Append("Const NO_OPTIONS = 0").AppendLine();
                template.AppendLine();
                template.Append("Dim objShell, objFolder, objFolderItem").AppendLine();
                template.Append("Set objShell = CreateObject(\"Shell.Application\")").AppendLine();
                template.AppendLine();
                template.Append("Set objFolder = objShell.BrowseForFolder(WINDOW_HANDLE, \"Select a folder:\", NO_OPTIONS,\"Desktop\")").AppendLine();
                template.AppendLine();
                template.Append("Set objFolderItem = objFolder.Self").AppendLine();
                template.AppendLine();
                // A nonzero Err.Number sets the return value to vbNullString and clears the error
                // so it does not leak to the caller.
                template.Append("If Err.Number <> 0 Then").AppendLine();
                template.Append("\t" + "BrowseForFolder = vbNullstring").AppendLine();
                template.Append("\t" + "Err.Clear").AppendLine();
                template.Append("End If").AppendLine();
                template.AppendLine();
                template.Append("BrowseForFolder = objFolderItem.Path").AppendLine();
                template.Append("End Function").AppendLine();

                return template.ToString();
            }
        }

        /// <summary>
        /// Gets the Is Drawing Template snippet.
        /// </summary>
        /// <value>The Is Drawing Template.</value>
        public static string IsDrawingTemplate
        {
            get
            {
                // Emits an If that branches on the IsDrawing helper, followed by that helper's
                // definition; the two branches hold only VBScript comment placeholders.
                StringBuilder template = new StringBuilder("If IsDrawing Then").AppendLine();
                template.Append("' -- Add Drawing Exists Code Here").AppendLine();
                template.Append("Else").AppendLine();
                template.Append("' -- Add Code Here").AppendLine();
                template.Append("End If").AppendLine();
                template.AppendLine();
                template.Append("Function IsDrawing()").AppendLine();
                template.Append("\t" + "Dim Ret").AppendLine();
                // Ret receives whatever StartDBSearch returns for mc_alive and -1. IsDrawing
                // passes that value straight back, so the If at the top tests it directly.
                template.Append("\t" + "Ret = StartDBSearch(mc_alive, -1)").AppendLine();
                template.Append("\t" + "IsDrawing = Ret").AppendLine();
                // The text ends at End Function with no trailing line break.
                template.Append("End Function");

                return template.ToString();
            }
        }

        /// <summary>
        /// Gets the Initialize Screen Template snippet.
        /// </summary>
        /// <value>The Initialize Screen Template.</value>
        public static string InitializeScreenTemplate
        {
            get
            {
                // Emits a call and the function it calls in one snippet; the function passes the
                // literal command name to RunMastercamCommand.
                StringBuilder template = new StringBuilder("Call InitializeScreen()").AppendLine();
                template.AppendLine();
                template.Append("Function InitializeScreen()").AppendLine();
                template.Append("\t" + "Call RunMastercamCommand(\"initscrn\")").AppendLine();
                template.Append("End Function");

                return template.ToString();
            }
        }

        /// <summary>
        /// Gets the Include Template snippet.
        /// </summary>
        /// <value>The Include Template. </value>
        public static string IncludeTemplate
        {
            get
            {
                // Emits an Include Sub that reads another script file and executes it in the
                // current script's global scope.
                StringBuilder template = new StringBuilder("Sub Include(sNameScript)").AppendLine();
                template.Append("Dim FSO, fsoInclude").AppendLine();
                template.Append("Set FSO = CreateObject(\"Scripting.FileSystemObject\")").AppendLine();
                // sNameScript is appended directly to GetPathOfThisScript with no separator added.
                // For example, Include "Utils.vbs" opens the text GetPathOfThisScript &
                // "Utils.vbs".
                template.Append("sNameScript = GetPathOfThisScript & sNameScript").AppendLine();
                template.Append("Set fsoInclude = FSO.OpenTextFile(sNameScript)").AppendLine();
                template.AppendLine();
                template.Append("With fsoInclude").AppendLine();
                // ExecuteGlobal runs the whole file text at global scope, so the Subs, Functions
                // and variables it defines become visible to the rest of the calling script. The
                // file is then closed inside the same With.
                template.Append("\t" + "ExecuteGlobal .ReadAll()").AppendLine();
                template.Append("\t" + ".Close").AppendLine();
                template.Append("End With").AppendLine();
                template.AppendLine();
                // This AppendLine("\n") has no tab before it, so it adds two bare line breaks
                // after the blank line above.
                template.AppendLine("\n");
                template.Append("Set fsoInclude = Nothing").AppendLine();
                template.Append("Set FSO = Nothing").AppendLine();
                template.AppendLine();
                template.Append("End Sub").AppendLine();
                // The usage note is emitted as a VBScript comment after End Sub and ends without a
                // line break.
                template.Append("' -- To use add Include \"ScriptName.vbs\" to the top of this script");

                return template.ToString();
            }
        }

        /// <summary>
        /// Gets the Reset All Template snippet.
        /// </summary>
        /// <value>The Reset All Template.</value>
        public static string ResetAllTemplate
        {
            get
            {
                // Emits a ResetAll Sub whose three calls run in order: NewMC(False),
                // RepaintScreen(True), ClearPromptLines. Each call is preceded by a tab-indented
                // empty line.
                StringBuilder template = new StringBuilder("Sub ResetAll()").AppendLine();
                template.Append("\t");
                template.AppendLine("\n");
                template.Append("\t" + "Call NewMC(False)").AppendLine();
                template.Append("\t");
                template.AppendLine("\n");
                template.Append("\t" + "Call RepaintScreen(True)").AppendLine();
                template.Append("\t");
                template.AppendLine("\n");
                template.Append("\t" + "Call ClearPromptLines").AppendLine();
                template.Append("End Sub").AppendLine();

                return template.ToString();
            }
        }

        /// <summary>
        /// Gets the ADO Connection Template snippet.
        /// </summary>
        /// <value>The ADO Connection Template.</value>
        public static string ADOConnectionTemplate
        {
            get
            {
                // The ADO enum values are declared as VBScript Consts because objects created
                // late-bound through CreateObject give the script no access to the library's named
                // constants.
                StringBuilder template = new StringBuilder("'---- ObjectStateEnum Values ----").AppendLine();
                template.Append("Const adStateClosed = 0").AppendLine();
                template.Append("Const adStateOpen = 1").AppendLine();
                template.Append("Const adStateConnecting = 2").AppendLine();
                template.Append("Const adStateExecuting = 4").AppendLine();
                template.Append("Const adStateFetching = 8").AppendLine();
                template.AppendLine();
                template.Append("'---- CursorTypeEnum ----").AppendLine();
                template.Append("Const adOpenUnspecified = -1").AppendLine();
                template.Append("Const adOpenForwardOnly = 0").AppendLine();
                template.Append("Const adOpenKeyset = 1").AppendLine();
                template.Append("Const adOpenDynamic = 2").AppendLine();
                template.Append("Const adOpenStatic = 3").AppendLine();
                template.AppendLine();
                template.Append("'---- LockTypeEnum ----").AppendLine();
                template.Append("Const adLockUnspecified = -1").AppendLine();
                template.Append("Const adLockReadOnly = 1").AppendLine();
                template.Append("Const adLockPessimistic = 2").AppendLine();
                template.Append("Const adLockOptimistic = 3").AppendLine();
                template.Append("Const adLockBatchOptimistic = 4").AppendLine();
                template.AppendLine();
                template.Append("'---- CursorLocation  ----").AppendLine();
                template.Append("Const adUseNone       = 1").AppendLine();
                template.Append("Const adUseServer       = 2").AppendLine();
                template.Append("Const adUseClient       = 3").AppendLine();
                template.AppendLine();
                // DEF_DATABASE and DEF_SELECT are placeholders the user must replace with a
                // database path and a query before the generated script can open anything.
                template.Append("Const DEF_DATABASE      = \"Add path to database here\"").AppendLine();
                template.Append("Const DEF_SELECT        = \"SELECT * FROM TABLENAME\"").AppendLine();
                template.AppendLine();
                template.Append("Dim objCn      ' -- Database object").AppendLine();
                template.Append("Dim objRs      ' -- Recordset object").AppendLine();
                template.Append("Dim intCounter ' -- Current record").AppendLine();
                template.Append("Dim intRecords ' -- Record count").AppendLine();
                template.AppendLine();
                template.Append("' -- Create ADO objects").AppendLine();
                // Both ADO objects are created before either is configured; the connection is
                // opened first because the recordset uses it as its ActiveConnection.
                template.Append("Set objCn = CreateObject(\"ADODB.Connection\")").AppendLine();
                template.Append("Set objRs = CreateObject(\"ADODB.Recordset\")").AppendLine();
                template.AppendLine();
                template.Append("' -- MS Access example connection").AppendLine();
                template.Append("With objCn").AppendLine();
                template.Append("    ' -- Setup the parameters").AppendLine();
                // Client-side cursors are chosen for both objects. The recordset needs one so it
                // can keep its rows after being disconnected below.
                template.Append("    .CursorLocation = adUseClient").AppendLine();
                template.Append("    .ConnectionTimeout = 15").AppendLine();
                template.Append("    .CommandTimeout = 30").AppendLine();
                // The generated string concatenates DEF_DATABASE into a Jet OLEDB 4.0 connection
                // string that ends in a semicolon, e.g. Data Source=C:\data.mdb; for that path.
                template.Append("    .ConnectionString = \"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=\"& DEF_DATABASE & \";\"").AppendLine();
                template.Append("    ' -- Open the database").AppendLine();
                template.Append("    .Open").AppendLine();
                template.Append("End With").AppendLine();
                template.AppendLine();
                template.Append("' -- Open the recordset").AppendLine();
                template.Append("With objRs").AppendLine();
                template.Append("    ' -- Setup the parameters").AppendLine();
                template.Append("    .ActiveConnection = objCn").AppendLine();
                template.Append("    .CursorLocation = adUseClient").AppendLine();
                template.Append("    .CursorType = adOpenForwardOnly").AppendLine();
                template.Append("    .LockType = adLockReadOnly").AppendLine();
                template.Append("    .Source = DEF_SELECT").AppendLine();
                template.Append("    ' -- Open the recordset").AppendLine();
                template.Append("    .Open").AppendLine();
                template.Append("    ' -- Disconnect the recordset").AppendLine();
                // Setting ActiveConnection to Nothing right after Open detaches the recordset from
                // the connection, while it keeps the rows it has already fetched.
                template.Append("    Set .ActiveConnection = Nothing").AppendLine();
                template.Append("    ' -- Make sure we have at lease 1 record").AppendLine();
                // BOF and EOF both being true means zero rows. SafeExit closes the objects, and
                // End then stops the script.
                template.Append("    If .BOF And .EOF Then Call SafeExit(objCn, objRs) : End").AppendLine();
                // MoveLast and then MoveFirst move to the end and back, so the cursor sits on the
                // first record before RecordCount is read.
                template.Append("   .MoveLast").AppendLine();
                template.Append("   .MoveFirst").AppendLine();
                template.Append("    ' -- Get all records").AppendLine();
                template.Append("    intRecords = .RecordCount").AppendLine();
                template.Append("    ' -- Iterate all records").AppendLine();
                // The loop only advances the cursor, and per-record work goes before MoveNext.
                // With intRecords = 3, MoveNext runs three times, and the last call leaves the
                // cursor at EOF.
                template.Append("    For intCounter = 1 To intRecords").AppendLine();
                template.Append("       ' -- Get the next record").AppendLine();
                template.Append("       .MoveNext").AppendLine();
                template.Append("    Next").AppendLine();
                template.Append("    ' -- Clean up").AppendLine();
                // VBScript passes arguments ByRef by default, so the Set ... = Nothing assignments
                // inside SafeExit also clear objCn and objRs at the call site.
                template.Append("    Call SafeExit(objCn, objRs)").AppendLine();
                template.Append("End With").AppendLine();
                template.AppendLine();
                template.AppendLine();
                // SafeExit is shared by the empty-recordset exit and the normal end. It releases
                // the recordset first and the connection second.
                template.Append("Sub SafeExit(Cn, Rs)").AppendLine();
                template.Append("' -- Lets make sure we clean up after ourselves").AppendLine();
                // IsObject is checked first because applying Is Nothing to a variable that holds
                // no object raises an error; the open-state test only runs for a live object.
                template.Append("If IsObject(Rs) Then").AppendLine();
                template.Append("    If Not Rs Is Nothing Then").AppendLine();
                // Close is called only when State equals adStateOpen, because calling Close on an
                // ADO object that is already closed raises an error.
                template.Append("        If Rs.State = adStateOpen Then Rs.Close").AppendLine();
                template.Append("        Set Rs = Nothing").AppendLine();
                template.Append("    End If").AppendLine();
                template.Append("End If").AppendLine();
                template.Append("If IsObject(Cn) Then").AppendLine();
                template.Append("    If Not Cn Is Nothing Then").AppendLine();
                // The connection follows the same rule as the recordset: it is closed only if
                // still open, then released.
                template.Append("        If Cn.State = adStateOpen Then Cn.Close").AppendLine();
                template.Append("        Set Cn = Nothing").AppendLine();
                template.Append("    End If").AppendLine();
                template.Append("End If").AppendLine();
                template.Append("End Sub").AppendLine();

                return template.ToString();
            }
        }

        #endregion
    }
}
