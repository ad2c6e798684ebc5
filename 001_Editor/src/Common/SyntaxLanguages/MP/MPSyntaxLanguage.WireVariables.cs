/*
 * Fills a shared collection with help entries for Wire post variables. BuildWireVariables appends
 * 703 MPSyntaxLanguageItem objects to IntellisenseManager.WireVariables. Each object is built from
 * a variable name ending in '$', the kind label "Wire", an empty third argument, an upper-case
 * group label and a description. The method has no input, no branch and no state of its own, so
 * the collection's contents after a call depend only on what it held before and on the fixed order
 * of the calls. Names follow one order in which '$' sorts before '_', '_' before digits and digits
 * before letters.
 */
using ActiproSoftware.Text.Lexing;
using ActiproSoftware.Text.Parsing;
using CodeExpert.Shared.Debugger;
using ActiproSoftware.Text;
using ActiproSoftware.Text.Implementation;
using System;
using System.IO;
using System.Linq;
using CodeExpert.Shared;
using Editor.Models;

namespace Editor.Common.SyntaxLanguages.MP
{
    public partial class MPSyntaxLanguage : SyntaxLanguageBase
    {
        /// <summary>
        /// Appends one MPSyntaxLanguageItem per Wire variable, 703 in all, through straight-line
        /// Add calls with no loop or condition. Nothing here clears or inspects WireVariables
        /// first, so a second call appends the same 703 entries again after the first set. Whatever
        /// reads the collection sees the entries in exactly the call order below. The method
        /// returns nothing, and its only effect is the growth of that collection.
        /// </summary>
        private void BuildWireVariables()
        {
            // Every entry uses one argument shape: a lower-case name ending in '$', the literal
            // "Wire", string.Empty, an upper-case group label, then a description. All arguments
            // are literals, so an entry changes only by editing its text here. To add a variable,
            // copy this shape and place the call where its name falls in the name order the rest
            // of the list keeps.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("absinc$", "Wire", string.Empty, "NC OUTPUT", "Controls whether NC output is absolute or incremental; typically, this is the G90/G91 mode."));
            // arc_pitch$ and arc_tol$ come ahead of arccheck$ because, after the shared "arc", '_'
            // ranks below any letter. A new arc name goes where a character-by-character
            // comparison under the same ranking puts it: '$', then '_', then digits, then letters.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("arc_pitch$", "Wire", string.Empty, "ARC DATA", "The linear axis pitch distance of the helix motion currently being processed. This is the distance the (perpendicular) linear axis would move in a 360-degree sweep of the circular motion of the helix."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("arc_tol$", "Wire", string.Empty, "TOLERANCE", "Arc tolerance (inch)."));
            // Description text is passed exactly as written. Nothing here trims or normalises it,
            // so the trailing space at the end of this description stays part of the stored
            // string, as it does in several later entries.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("arccheck$", "Wire", string.Empty, "ARC SETTING", "Enables routines that filter invalid arcs from the NCI file. "));
            // arcoutput$ and arctype$ are separate entries even though this description points to
            // the other name. arctype$ follows three entries later because, after "arc", 'o' < 'r'
            // < 't' puts arcoutput$, then arcrad$ and arcrad_end$, then arctype$.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("arcoutput$", "Wire", string.Empty, "ARC SETTING", "Obsolete; use arctype$ instead. This was used in Mastercam X to help control how older posts were updated. "));
            // arcrad$ precedes arcrad_end$ because this name stops at '$' where the other goes on
            // with '_', and '$' ranks first. The same rule puts every bare name ahead of its
            // suffixed variants throughout the list.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("arcrad$", "Wire", string.Empty, "ARC DATA", "Radius of the current arc (center to start)"));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("arcrad_end$", "Wire", string.Empty, "ARC DATA", "Radius of the current arc (center to end)"));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("arctype$", "Wire", string.Empty, "ARC SETTING", "Specify the arc center type for arcs in the XY plane. "));
            // The max_atol$ named in this description is its own entry further down, under the
            // same TOLERANCE label. The list is ordered by name, not by label, so tolerance
            // entries such as ltol$, minarc$, mtol$ and xtol$ sit far apart from one another.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("atol$", "Wire", string.Empty, "TOLERANCE", "Minimum angle tolerance. See also max_atol$."));
            // auxprg$ is one of several entries whose names contain "aux": clearaux$, lines_aux$,
            // mergeaux$, nchaux$, newaux$ and section_size_aux$. Name order scatters them across
            // the list, so finding all entries for one alternate file means searching by that
            // fragment.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("auxprg$", "Wire", string.Empty, "SUB FILES", "Control use/creation of alternate program file (.AUX)."));
            // axisx$, axisy$ and axisz$ pass one identical description. C# interns identical
            // string literals, so the three calls hand over references to a single string instance
            // rather than three separate equal strings.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("axisx$", "Wire", string.Empty, "MATH HELPER", "Rotation vector used with the rotate functions rotp and rotv."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("axisy$", "Wire", string.Empty, "MATH HELPER", "Rotation vector used with the rotate functions rotp and rotv."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("axisz$", "Wire", string.Empty, "MATH HELPER", "Rotation vector used with the rotate functions rotp and rotv."));
            // bldnxtool$ shares the TOOL HELPER label with tlchng_aft$ and tool_zero$, which
            // appear much later. The label string is the only link between these entries in this
            // list.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("bldnxtool$", "Wire", string.Empty, "TOOL HELPER", "Enables the routine that makes the next tool variables available for supporting staged tools in the post customization file."));
            // breakarcs$ carries the ARC SETTING label, as do arccheck$, arcoutput$, arctype$,
            // do_full_arc$, do_xy_arcs$ and linarc$. breakarcs$ sorts after the arc and axis names
            // because 'b' follows 'a' at the first character.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("breakarcs$", "Wire", string.Empty, "ARC SETTING", "Break arcs at the circle quadrants in XY plane. Break arcs to limit sweep angle to 180 degrees."));
            // Eighteen brk_ entries run from here through brk_water$, all under BREAK MOVE VARS.
            // Most repeat a base variable name after the prefix. The bases cc$, cc_pos$, ccomp$,
            // cend$, cgstop$, commvar$, power$, tank$ and water$ are entries of their own
            // elsewhere in the list.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("brk_cantext$", "Wire", string.Empty, "BREAK MOVE VARS", "OBSOLETE: Use cantval1$ instead."));
            // brk_cc$, brk_cc_pos$ and brk_ccomp$ show the order rule in one run: the name ending
            // at '$' comes first, then the one continuing with '_', then the one continuing with
            // the letter 'o'.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("brk_cc$", "Wire", string.Empty, "BREAK MOVE VARS", "Provide the current value of cc$ during break up of move."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("brk_cc_pos$", "Wire", string.Empty, "BREAK MOVE VARS", "Provide the current value of cc_pos$ during break up of move."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("brk_ccomp$", "Wire", string.Empty, "BREAK MOVE VARS", "Provide the current value of ccomp$ during break up of move."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("brk_cend$", "Wire", string.Empty, "BREAK MOVE VARS", "Provide the current value of cend$ during break up of move."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("brk_cgstop$", "Wire", string.Empty, "BREAK MOVE VARS", "Provide the current value of cgstop$ during break up of move."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("brk_commvar$", "Wire", string.Empty, "BREAK MOVE VARS", "Provide the current value of commvar$ during break up of move."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("brk_coolant$", "Wire", string.Empty, "BREAK MOVE VARS", "Provide the current value of coolant$ during break up of move."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("brk_cstop$", "Wire", string.Empty, "BREAK MOVE VARS", "Provide the current value of cstop $during break up of move."));
            // brk_cutpos2$ and brk_epac_flg$ mirror cutpos2$ and epac_flg$. Those two are listed
            // later, under CONTOUR FLAGS and WIRE TOOLCHANGE/OPERATION DATA respectively, so a
            // brk_ entry does not take its label from its base variable.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("brk_cutpos2$", "Wire", string.Empty, "BREAK MOVE VARS", "Provide the current value of cutpos2$ flag during break up of move."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("brk_epac_flg$", "Wire", string.Empty, "BREAK MOVE VARS", "Provide the current value of epac_flg$ flag during break up of move."));
            // brk_nextccomp$, brk_nextcflg$ and brk_nextop$ mirror nextccomp$, nextcflg$ and
            // nextop$, which sit together later under NEXT MOVE VARS. Because "brk_next" continues
            // with 'c', 'c', 'o', the three keep the same relative order as their bases.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("brk_nextccomp$", "Wire", string.Empty, "BREAK MOVE VARS", "Provide the current value of nextccomp$ during break up of move."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("brk_nextcflg$", "Wire", string.Empty, "BREAK MOVE VARS", "Provide the current value of nextcflg$ during break up of move."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("brk_nextop$", "Wire", string.Empty, "BREAK MOVE VARS", "Provide the current value of nextop$ during break up of move."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("brk_power$", "Wire", string.Empty, "BREAK MOVE VARS", "Provide the current value of power$ during break up of move."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("brk_tank$", "Wire", string.Empty, "BREAK MOVE VARS", "Provide the current value of tank$ during break up of move."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("brk_thrd_cut$", "Wire", string.Empty, "BREAK MOVE VARS", "Provide the current value of thrd_cut$ during break up of move."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("brk_water$", "Wire", string.Empty, "BREAK MOVE VARS", "Provide the current value of water$ during break up of move."));
            // brklineslen$ and brklinestype$ follow every brk_ name because '_' sorts before 'l'.
            // They share the LINEAR BREAK SETTING label with cutmode$ and skipmotest$, found under
            // the c and s names.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("brklineslen$", "Wire", string.Empty, "LINEAR BREAK SETTING", "Length of the broken line segment with brklinestype$."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("brklinestype$", "Wire", string.Empty, "LINEAR BREAK SETTING", "Specify the method the post executable uses to break linear moves into segments. Linear motion may be broken using chord height or segment length."));
            // buf_no_index$ lands after all the brk names and before the bug names: "br" < "bu" at
            // the second character, and "buf" < "bug" at the third.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("buf_no_index$", "Wire", string.Empty, "BUFFER", "buf_no_index$, when set to true (1), stops the automatic indexing of the buffer record number variable argument in the rbuf$ and wbuf$ functions. "));
            // bug1$, bug2$, bug4$ and bug9$ form a run of four under DEBUG VARS, and each
            // description begins with "OBSOLETE:". The digits are part of the names, not a range,
            // so these four are the only bug entries. fastmode$ also uses the DEBUG VARS label,
            // further down.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("bug1$", "Wire", string.Empty, "DEBUG VARS", "OBSOLETE: A post switch that controls the display editor/view of the NC file."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("bug2$", "Wire", string.Empty, "DEBUG VARS", "OBSOLETE: A debug switch that displays the label of either the first and last postblock or all postblocks. Called to produce the current NC line. Display starts in the column specified in the command, for example, bug2$: 30. The display is appended to the current NC line."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("bug4$", "Wire", string.Empty, "DEBUG VARS", "OBSOLETE: A debug switch that adds the current NCI file line number position to the end of each line of NC line output. The NCI file number indicates a data set row in the NCI file."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("bug9$", "Wire", string.Empty, "DEBUG VARS", "OBSOLETE: Indicates the current drill position with long drill code output."));
            // canceldc$ sorts ahead of cancyc$ because 'e' < 'y' after "cance"/"cancy" share
            // "canc". Its DRILL SETTING label differs from the WIRE DRILL DATA label on the
            // entries that follow.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("canceldc$", "Wire", string.Empty, "DRILL SETTING", "Command variable which allows the post to call the postblock pcanceldc$ to cancel an active canned drill cycle."));
            // cancyc$ and the seven entries canned1$ through canned7$ use WIRE DRILL DATA. With
            // single-digit suffixes, text order and numeric order agree here, unlike the two-digit
            // runs further on.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("cancyc$", "Wire", string.Empty, "WIRE DRILL DATA", "Type of wire canned cycle."));
            // canned1$ to canned7$ pass one identical description, so all seven items receive the
            // same interned string.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("canned1$", "Wire", string.Empty, "WIRE DRILL DATA", "The custom canned parameters passed with the drill cycle NCI Gcode 81 data."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("canned2$", "Wire", string.Empty, "WIRE DRILL DATA", "The custom canned parameters passed with the drill cycle NCI Gcode 81 data."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("canned3$", "Wire", string.Empty, "WIRE DRILL DATA", "The custom canned parameters passed with the drill cycle NCI Gcode 81 data."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("canned4$", "Wire", string.Empty, "WIRE DRILL DATA", "The custom canned parameters passed with the drill cycle NCI Gcode 81 data."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("canned5$", "Wire", string.Empty, "WIRE DRILL DATA", "The custom canned parameters passed with the drill cycle NCI Gcode 81 data."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("canned6$", "Wire", string.Empty, "WIRE DRILL DATA", "The custom canned parameters passed with the drill cycle NCI Gcode 81 data."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("canned7$", "Wire", string.Empty, "WIRE DRILL DATA", "The custom canned parameters passed with the drill cycle NCI Gcode 81 data."));
            // cant_no$ heads the canned-text names. "cant_n" < "cant_p" < "cant_t" < "cant_v" puts
            // the count before the twenty position entries, then cant_tlchng$, then the twenty
            // value entries.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("cant_no$", "Wire", string.Empty, "CANTEXT", "The number of canned text entries on the NCI Gcode 1025 line."));
            // Twenty cant_pos entries follow, numbered 1 to 20 but ordered as text. cant_pos1$
            // comes first, then cant_pos10$ to cant_pos19$, then cant_pos2$ and cant_pos20$, then
            // cant_pos3$ to cant_pos9$, because '$' ranks below every digit. All twenty pass the
            // same description.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("cant_pos1$", "Wire", string.Empty, "CANTEXT", "Each variable, cant_pos1$ through cant_pos20$, defines the output position of a corresponding canned text value (cant_val1$ - cant_val20$) as passed on the NCI Gcode 1025 line. Values can be either before, with, or after the output NC line."));
            // cant_pos10$ sits directly after cant_pos1$, not after cant_pos9$. "cant_pos1" is
            // shared, and the '0' that follows ranks after the '$' that ends cant_pos1$.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("cant_pos10$", "Wire", string.Empty, "CANTEXT", "Each variable, cant_pos1$ through cant_pos20$, defines the output position of a corresponding canned text value (cant_val1$ - cant_val20$) as passed on the NCI Gcode 1025 line. Values can be either before, with, or after the output NC line."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("cant_pos11$", "Wire", string.Empty, "CANTEXT", "Each variable, cant_pos1$ through cant_pos20$, defines the output position of a corresponding canned text value (cant_val1$ - cant_val20$) as passed on the NCI Gcode 1025 line. Values can be either before, with, or after the output NC line."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("cant_pos12$", "Wire", string.Empty, "CANTEXT", "Each variable, cant_pos1$ through cant_pos20$, defines the output position of a corresponding canned text value (cant_val1$ - cant_val20$) as passed on the NCI Gcode 1025 line. Values can be either before, with, or after the output NC line."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("cant_pos13$", "Wire", string.Empty, "CANTEXT", "Each variable, cant_pos1$ through cant_pos20$, defines the output position of a corresponding canned text value (cant_val1$ - cant_val20$) as passed on the NCI Gcode 1025 line. Values can be either before, with, or after the output NC line."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("cant_pos14$", "Wire", string.Empty, "CANTEXT", "Each variable, cant_pos1$ through cant_pos20$, defines the output position of a corresponding canned text value (cant_val1$ - cant_val20$) as passed on the NCI Gcode 1025 line. Values can be either before, with, or after the output NC line."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("cant_pos15$", "Wire", string.Empty, "CANTEXT", "Each variable, cant_pos1$ through cant_pos20$, defines the output position of a corresponding canned text value (cant_val1$ - cant_val20$) as passed on the NCI Gcode 1025 line. Values can be either before, with, or after the output NC line."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("cant_pos16$", "Wire", string.Empty, "CANTEXT", "Each variable, cant_pos1$ through cant_pos20$, defines the output position of a corresponding canned text value (cant_val1$ - cant_val20$) as passed on the NCI Gcode 1025 line. Values can be either before, with, or after the output NC line."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("cant_pos17$", "Wire", string.Empty, "CANTEXT", "Each variable, cant_pos1$ through cant_pos20$, defines the output position of a corresponding canned text value (cant_val1$ - cant_val20$) as passed on the NCI Gcode 1025 line. Values can be either before, with, or after the output NC line."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("cant_pos18$", "Wire", string.Empty, "CANTEXT", "Each variable, cant_pos1$ through cant_pos20$, defines the output position of a corresponding canned text value (cant_val1$ - cant_val20$) as passed on the NCI Gcode 1025 line. Values can be either before, with, or after the output NC line."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("cant_pos19$", "Wire", string.Empty, "CANTEXT", "Each variable, cant_pos1$ through cant_pos20$, defines the output position of a corresponding canned text value (cant_val1$ - cant_val20$) as passed on the NCI Gcode 1025 line. Values can be either before, with, or after the output NC line."));
            // cant_pos2$ follows cant_pos19$ because its first differing character, '2', ranks
            // above '1'. cant_pos20$ then follows it because '$' ranks below '0'.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("cant_pos2$", "Wire", string.Empty, "CANTEXT", "Each variable, cant_pos1$ through cant_pos20$, defines the output position of a corresponding canned text value (cant_val1$ - cant_val20$) as passed on the NCI Gcode 1025 line. Values can be either before, with, or after the output NC line."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("cant_pos20$", "Wire", string.Empty, "CANTEXT", "Each variable, cant_pos1$ through cant_pos20$, defines the output position of a corresponding canned text value (cant_val1$ - cant_val20$) as passed on the NCI Gcode 1025 line. Values can be either before, with, or after the output NC line."));
            // cant_pos3$ to cant_pos9$ close the position run. No two-digit name starts with 3 to
            // 9, so these seven fall in plain numeric order.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("cant_pos3$", "Wire", string.Empty, "CANTEXT", "Each variable, cant_pos1$ through cant_pos20$, defines the output position of a corresponding canned text value (cant_val1$ - cant_val20$) as passed on the NCI Gcode 1025 line. Values can be either before, with, or after the output NC line."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("cant_pos4$", "Wire", string.Empty, "CANTEXT", "Each variable, cant_pos1$ through cant_pos20$, defines the output position of a corresponding canned text value (cant_val1$ - cant_val20$) as passed on the NCI Gcode 1025 line. Values can be either before, with, or after the output NC line."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("cant_pos5$", "Wire", string.Empty, "CANTEXT", "Each variable, cant_pos1$ through cant_pos20$, defines the output position of a corresponding canned text value (cant_val1$ - cant_val20$) as passed on the NCI Gcode 1025 line. Values can be either before, with, or after the output NC line."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("cant_pos6$", "Wire", string.Empty, "CANTEXT", "Each variable, cant_pos1$ through cant_pos20$, defines the output position of a corresponding canned text value (cant_val1$ - cant_val20$) as passed on the NCI Gcode 1025 line. Values can be either before, with, or after the output NC line."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("cant_pos7$", "Wire", string.Empty, "CANTEXT", "Each variable, cant_pos1$ through cant_pos20$, defines the output position of a corresponding canned text value (cant_val1$ - cant_val20$) as passed on the NCI Gcode 1025 line. Values can be either before, with, or after the output NC line."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("cant_pos8$", "Wire", string.Empty, "CANTEXT", "Each variable, cant_pos1$ through cant_pos20$, defines the output position of a corresponding canned text value (cant_val1$ - cant_val20$) as passed on the NCI Gcode 1025 line. Values can be either before, with, or after the output NC line."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("cant_pos9$", "Wire", string.Empty, "CANTEXT", "Each variable, cant_pos1$ through cant_pos20$, defines the output position of a corresponding canned text value (cant_val1$ - cant_val20$) as passed on the NCI Gcode 1025 line. Values can be either before, with, or after the output NC line."));
            // cant_tlchng$ carries the CONTOUR FLAGS label although its name starts like the
            // CANTEXT entries around it. Labels are set per entry, not taken from the name. The
            // tlchng_aft$ named in its description has its own entry under TOOL HELPER.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("cant_tlchng$", "Wire", string.Empty, "CONTOUR FLAGS", "Canned text when tlchng_aft$ is on."));
            // cant_val1$ to cant_val20$ repeat the cant_pos numbering and order exactly. The Nth
            // position entry and the Nth value entry therefore sit twenty-one entries apart:
            // twenty positions plus cant_tlchng$. For example, cant_pos1$ is the 51st entry and
            // cant_val1$ the 72nd.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("cant_val1$", "Wire", string.Empty, "CANTEXT", "The actual canned text value passed on the NCI Gcode 1025 line."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("cant_val10$", "Wire", string.Empty, "CANTEXT", "The actual canned text value passed on the NCI Gcode 1025 line."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("cant_val11$", "Wire", string.Empty, "CANTEXT", "The actual canned text value passed on the NCI Gcode 1025 line."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("cant_val12$", "Wire", string.Empty, "CANTEXT", "The actual canned text value passed on the NCI Gcode 1025 line."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("cant_val13$", "Wire", string.Empty, "CANTEXT", "The actual canned text value passed on the NCI Gcode 1025 line."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("cant_val14$", "Wire", string.Empty, "CANTEXT", "The actual canned text value passed on the NCI Gcode 1025 line."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("cant_val15$", "Wire", string.Empty, "CANTEXT", "The actual canned text value passed on the NCI Gcode 1025 line."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("cant_val16$", "Wire", string.Empty, "CANTEXT", "The actual canned text value passed on the NCI Gcode 1025 line."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("cant_val17$", "Wire", string.Empty, "CANTEXT", "The actual canned text value passed on the NCI Gcode 1025 line."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("cant_val18$", "Wire", string.Empty, "CANTEXT", "The actual canned text value passed on the NCI Gcode 1025 line."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("cant_val19$", "Wire", string.Empty, "CANTEXT", "The actual canned text value passed on the NCI Gcode 1025 line."));
            // cant_val2$ follows cant_val19$ and precedes cant_val20$, the same '$'-before-digit
            // placement as in the position run.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("cant_val2$", "Wire", string.Empty, "CANTEXT", "The actual canned text value passed on the NCI Gcode 1025 line."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("cant_val20$", "Wire", string.Empty, "CANTEXT", "The actual canned text value passed on the NCI Gcode 1025 line."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("cant_val3$", "Wire", string.Empty, "CANTEXT", "The actual canned text value passed on the NCI Gcode 1025 line."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("cant_val4$", "Wire", string.Empty, "CANTEXT", "The actual canned text value passed on the NCI Gcode 1025 line."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("cant_val5$", "Wire", string.Empty, "CANTEXT", "The actual canned text value passed on the NCI Gcode 1025 line."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("cant_val6$", "Wire", string.Empty, "CANTEXT", "The actual canned text value passed on the NCI Gcode 1025 line."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("cant_val7$", "Wire", string.Empty, "CANTEXT", "The actual canned text value passed on the NCI Gcode 1025 line."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("cant_val8$", "Wire", string.Empty, "CANTEXT", "The actual canned text value passed on the NCI Gcode 1025 line."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("cant_val9$", "Wire", string.Empty, "CANTEXT", "The actual canned text value passed on the NCI Gcode 1025 line."));
            // cantext$ follows the whole cant_ block because "cant_" ranks below "cante". It
            // passes the same description text as brk_cantext$.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("cantext$", "Wire", string.Empty, "CANTEXT", "OBSOLETE: Use cantval1$ instead."));
            // The cc names show the digit rule: cc$, then cc_1013$ ahead of cc_computer$ because
            // '1' ranks below 'c', then cc_pos$ and cc_type$. The first four use TOOL COMPENSATION
            // and cc_type$ uses WIRE TOOL COMPENSATION. These are distinct strings, and each keeps
            // its own members.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("cc$", "Wire", string.Empty, "TOOL COMPENSATION", "Cutter compensation value read directly from NCI file. Use of this numeric variable is not recommended. It has been superseded by the numeric variable cc_pos$."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("cc_1013$", "Wire", string.Empty, "TOOL COMPENSATION", "Enables calculating cc_pos$ (modal cutter compensation) when the NCI 1013 line is read in the tool change NCI block. See cc_pos$. It is recommended to use cc_pos$ as the numeric variable selector for cutter compensation string select function."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("cc_computer$", "Wire", string.Empty, "TOOL COMPENSATION", "Flag to indicate cutter compensation in computer is set. See related cc_pos$ for compensation in control. 0 = not set, 1 = computer compensation is set."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("cc_pos$", "Wire", string.Empty, "TOOL COMPENSATION", "Modal cutter compensation variable. It is recommended to use cc_pos$ as the numeric variable selector for cutter compensation string select function. When motion is broken into multiple moves in the post executable, cc_pos$ remains equal to the previous value until the final move. 0 = Off, 1 = Left (G41), 2 = Right (G42)."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("cc_type$", "Wire", string.Empty, "WIRE TOOL COMPENSATION", "Cutter comp type in Mastercam Wire. This is read from the 20200 line when listrad$ = 2."));
            // ccend$ and ccstart$ pass the same bracketed placeholder description as the five db_
            // entries. ccstart$ lands after ccomp$ rather than beside ccend$ because "ccs" ranks
            // after "cco".
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("ccend$", "Wire", string.Empty, "CONTOUR FLAGS", "[reserved for future use]"));
            // ccode$ and dofs$ are both listed under WIRE TOOL COMPENSATION, and each description
            // names the other variable. The two remain independent items here; nothing ties one
            // entry's data to the other's.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("ccode$", "Wire", string.Empty, "WIRE TOOL COMPENSATION", "Current wire condition This variable was formerly called dofs$ in previous Wire post processors. The value is copied to the dofs$ variable for backward compatibility."));
            // ccode_epac_flg$ sits between ccode$ and ccomp$. After "ccode", '$' beats '_', and at
            // the fourth character 'd' beats the 'm' of ccomp$.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("ccode_epac_flg$", "Wire", string.Empty, "WIRE TOOLCHANGE/OPERATION DATA", "Indicates if condition code or power setting changes on approach move. Output with NCI 1010, param 15."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("ccomp$", "Wire", string.Empty, "TOOL COMPENSATION", "Cutter compensation in control status of NCI data. Use of this numeric variable for output is not recommended. It has been superseded by the numeric variable cc_pos$."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("ccstart$", "Wire", string.Empty, "CONTOUR FLAGS", "[reserved for future use]"));
            // cend$ and cgstop$ use CONTOUR FLAGS, as do cstart$, cstop$, cur_cflg$, cutpos$,
            // cutpos2$, dirchg$, dmax$, motst$ and the move_ang names. brk_cend$ and brk_cgstop$
            // above mirror them under another label.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("cend$", "Wire", string.Empty, "CONTOUR FLAGS", "End-of-contour flag."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("cgstop$", "Wire", string.Empty, "CONTOUR FLAGS", "Optional program (glue) stop."));
            // chord_tol$ is the inch-side twin of met_chord_tol$. The two sit far apart because
            // order follows the first letters, and "met_" places every metric tolerance in the m
            // names.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("chord_tol$", "Wire", string.Empty, "TOLERANCE", "Chordal deviation tolerance for breaking arcs and lines."));
            // clearaux$, clearext$, clearlcc$ and clearsub$ run alphabetically by file fragment:
            // aux < ext < lcc < sub. The same four fragments order the merge, new and nch runs and
            // the file entries auxprg$, extprg$, lccprg$ and subprg$.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("clearaux$", "Wire", string.Empty, "SUB FILES", "Removes contents of the open alternate file output stream auxprg$."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("clearext$", "Wire", string.Empty, "SUB FILES", "Removes contents of the open alternate file output stream extprg$."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("clearlcc$", "Wire", string.Empty, "SUB FILES", "Removes contents of the open alternate file output stream lccprg$."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("clearsub$", "Wire", string.Empty, "SUB FILES", "Removes contents of the open alternate file output stream subprg$."));
            // cm1$ to cm9$ form a nine-entry series with a shared description. m1$–m9$,
            // t_wcs_m1$–t_wcs_m9$, matb1$–matb9$ and matm1$–matm9$ follow the same nine-entry
            // pattern, all under MATRIX DATA. With single digits, text order equals numeric order
            // in each series.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("cm1$", "Wire", string.Empty, "MATRIX DATA", "Construction plane matrix"));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("cm2$", "Wire", string.Empty, "MATRIX DATA", "Construction plane matrix"));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("cm3$", "Wire", string.Empty, "MATRIX DATA", "Construction plane matrix"));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("cm4$", "Wire", string.Empty, "MATRIX DATA", "Construction plane matrix"));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("cm5$", "Wire", string.Empty, "MATRIX DATA", "Construction plane matrix"));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("cm6$", "Wire", string.Empty, "MATRIX DATA", "Construction plane matrix"));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("cm7$", "Wire", string.Empty, "MATRIX DATA", "Construction plane matrix"));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("cm8$", "Wire", string.Empty, "MATRIX DATA", "Construction plane matrix"));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("cm9$", "Wire", string.Empty, "MATRIX DATA", "Construction plane matrix"));
            // The comm_ names precede comment$ because '_' ranks below 'e'. comment_probe$
            // precedes commlng$ because "comme" ranks below "comml". maxnccomment$ also uses the
            // COMMENTS label but sorts into the m names.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("comm_call$", "Wire", string.Empty, "COMMENTS", "Reports how many times the comment output loop has been called."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("comm_cnt$", "Wire", string.Empty, "COMMENTS", "Reports how many comments have been buffered in from the NCI data prior to output in a comment output loop."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("comm_cnt_probe$", "Wire", string.Empty, "COMMENTS", "Reports how many comments have been buffered from the NCI\u00A01056\u00A0lines prior to being output. Similar to\u00A0comm_cnt$\u00A0except that it only applies to probing comments."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("comm_end_nci$", "Wire", string.Empty, "COMMENTS", "NCI line number of the last comment to be output."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("comm_filter$", "Wire", string.Empty, "COMMENTS", "Binary flag that filters the comments that MP reads from the MCX file; each bit prevents the processing of a different comment type."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("comm_st_nci$", "Wire", string.Empty, "COMMENTS", "NCI line number of the first comment to be output."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("comment$", "Wire", string.Empty, "COMMENTS", "Outputs the comments taken from the NCI and buffered at the tool change. This allows the post writer to position the location where comments are written in the tool change postblocks and end-of-file postblock."));
            // comment_probe$ follows comment$ because '$' ranks below '_'. Both share the COMMENTS
            // label with the comm_ entries before them.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("comment_probe$", "Wire", string.Empty, "COMMENTS", "Command variable used to trigger a call to the pcomment_probe$ postblock."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("commlng$", "Wire", string.Empty, "COMMENTS", "Number of characters in a comment from the NCI file."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("commvar$", "Wire", string.Empty, "COMMENTS", "Converted comment from the NCI file to a number."));
            // contour_pos$ and contour_typ$ use WIRE TOOLCHANGE/OPERATION DATA, while
            // controldefault$ and controltype$ right after them use TOOLCHANGE/OPERATION DATA
            // without the prefix. The two labels are distinct strings.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("contour_pos$", "Wire", string.Empty, "WIRE TOOLCHANGE/OPERATION DATA", "Chain height button selected on the Contour parameters page"));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("contour_typ$", "Wire", string.Empty, "WIRE TOOLCHANGE/OPERATION DATA", "Contour type button selected on the Contour parameters page"));
            // controldefault$ comes before controltype$ because 'd' < 't'. Both sort after the
            // contour names because "cont" continues with 'r' here and with 'o' there.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("controldefault$", "Wire", string.Empty, "TOOLCHANGE/OPERATION DATA", "Indicates Agie control model. Set in Control definition: Control Model page. (Wire only)"));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("controltype$", "Wire", string.Empty, "TOOLCHANGE/OPERATION DATA", "Indicates product key for post: 0=Mill, 1=Router, 2=Lathe, 3=Wire, 4=Mill/Turn."));
            // convert_rpd$ shares FEED DATA with fr$, fr_pos$, ipr_actv$ and pst_rpd_fr$. The FEED
            // SETTING label on the fr_max_ and fr_min_ entries is a separate group.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("convert_rpd$", "Wire", string.Empty, "FEED DATA", "Use this to have G0 moves output as G1 moves at the maximum feed rate. This is set in Control Definition > Feed page."));
            // corgx$, corgy$, corgz$ and cplnno$ use MC PLANE/WORK OFFSET. t_orgin_x$ to
            // t_orgin_z$, tlplnno$, tox$ to toz$ and workofs$ use the same label, scattered by
            // name.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("corgx$", "Wire", string.Empty, "MC PLANE/WORK OFFSET", "Construction plane origin X value."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("corgy$", "Wire", string.Empty, "MC PLANE/WORK OFFSET", "Construction plane origin Y value."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("corgz$", "Wire", string.Empty, "MC PLANE/WORK OFFSET", "Construction plane origin Z value."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("cplnno$", "Wire", string.Empty, "MC PLANE/WORK OFFSET", "Database number of the current operation's construction plane."));
            // cstart$ and cstop$ come after cplnno$ because 's' ranks after 'p' at the second
            // character. cstart$ precedes cstop$ because 'a' < 'o'.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("cstart$", "Wire", string.Empty, "CONTOUR FLAGS", "Start-of-contour flag."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("cstop$", "Wire", string.Empty, "CONTOUR FLAGS", "Program stop."));
            // cur_cflg$ comes before customer_no$ because '_' ranks below 's' after "cu". Both
            // then precede the cut names because 'r' and 's' rank below 't'.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("cur_cflg$", "Wire", string.Empty, "CONTOUR FLAGS", "Contour flag. This variable is not normally accessed directly but the flags carried in it are extracted to the individual numeric variables."));
            // customer_no$ uses OTHER HELPER, together with linklvar$, linkplnvar$, linktolvar$,
            // scalex$ to scalez$ and the three sim_ entries.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("customer_no$", "Wire", string.Empty, "OTHER HELPER", "The serial or container number associated with the user's license."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("cutmode$", "Wire", string.Empty, "LINEAR BREAK SETTING", "Corner rounding mode. This is set in the Control Definition > Linear page."));
            // cutpos$ precedes cutpos2$ because '$' ranks below '2', the same rule as the numbered
            // runs.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("cutpos$", "Wire", string.Empty, "CONTOUR FLAGS", "5-axis toolpath position flag."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("cutpos2$", "Wire", string.Empty, "CONTOUR FLAGS", "Universal toolpath position flag."));
            // cutx$, cuty$ and cutz$ pass identical descriptions under WIRE REFERENCE LINEAR
            // COORD. rpd_hght$, startx$ to startz$, threadx$ to threadz$ and up_st_vecx$ to
            // up_st_vecz$ use the same label elsewhere.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("cutx$", "Wire", string.Empty, "WIRE REFERENCE LINEAR COORD", "Wire cut position available at the tool change block, NCI Gcode 1015 data."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("cuty$", "Wire", string.Empty, "WIRE REFERENCE LINEAR COORD", "Wire cut position available at the tool change block, NCI Gcode 1015 data."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("cutz$", "Wire", string.Empty, "WIRE REFERENCE LINEAR COORD", "Wire cut position available at the tool change block, NCI Gcode 1015 data."));
            // date$ starts the TIME/DATE entries. day$, mon$, month$, time$, timeout$ and year$
            // share the label but are spread across the d, m, t and y names.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("date$", "Wire", string.Empty, "TIME/DATE", "System full date or day of the week. Affected by format"));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("day$", "Wire", string.Empty, "TIME/DATE", "System day of the month. Affected by format"));
            // db_lvl_src$, db_lvl_trg$, db_repaint$, db_restore$ and db_save$ use DB COMMANDS with
            // one placeholder description. Within them, "db_l" < "db_r" < "db_s", and "db_rep" <
            // "db_res".
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("db_lvl_src$", "Wire", string.Empty, "DB COMMANDS", "[reserved for future use]"));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("db_lvl_trg$", "Wire", string.Empty, "DB COMMANDS", "[reserved for future use]"));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("db_repaint$", "Wire", string.Empty, "DB COMMANDS", "[reserved for future use]"));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("db_restore$", "Wire", string.Empty, "DB COMMANDS", "[reserved for future use]"));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("db_save$", "Wire", string.Empty, "DB COMMANDS", "[reserved for future use]"));
            // dec_seq_left$ and dec_seq_right$ share the SEQUENCE label with n$, omitseq$,
            // seqinc$, seqmax$, seqno$ and use_dec_seq$.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("dec_seq_left$", "Wire", string.Empty, "SEQUENCE", "When you are using decimal sequence numbers, these determine how many digits appear to the left of the decimal point. Set in the control definition: NC Output page."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("dec_seq_right$", "Wire", string.Empty, "SEQUENCE", "When you are using decimal sequence numbers, these determine how many digits appear to the right of the decimal point. Set in the control definition: NC Output page."));
            // deg2rad$ is one of five CONSTANTS entries, with no$, pi$, rad2deg$ and yes$. It
            // sorts after dec_seq_right$ because 'g' ranks after 'c'.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("deg2rad$", "Wire", string.Empty, "CONSTANTS", "The value required to convert constant degrees to radians."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("dirchg$", "Wire", string.Empty, "CONTOUR FLAGS", "Indicates if any of the axes (X, Y or Z) changed directions."));
            // dll_vers$ opens the VERSION entries. m_vers_no$, the six mc_ entries, post_version$,
            // pst_mode$, pst_return_mode$ and vers_no$ carry the same label.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("dll_vers$", "Wire", string.Empty, "VERSION", "Mastercam post processor (DLL) version number"));
            // dlm_strsel$ uses STRING HELPER, as do end_str_ix$ and st_str_ix$. The two index
            // entries pass near-identical descriptions for the end and start of a match.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("dlm_strsel$", "Wire", string.Empty, "STRING HELPER", "When set negative, adjusts the location of the setseloffs return by the absolute value in this variable. "));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("dmax$", "Wire", string.Empty, "CONTOUR FLAGS", "Maximum X or Y axis move with current circular motion."));
            // do_full_arc$ and do_xy_arcs$ precede dofs$ because '_' ranks below 'f'. do_full_arc$
            // precedes do_xy_arcs$ because 'f' < 'x'.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("do_full_arc$", "Wire", string.Empty, "ARC SETTING", "Allow full circle (360-degree sweep) arc motion output in XY plane."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("do_xy_arcs$", "Wire", string.Empty, "ARC SETTING", "Flag to indicate whether the control supports arcs in the specified plane. "));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("dofs$", "Wire", string.Empty, "WIRE TOOL COMPENSATION", "Current wire condition; used in older posts only. Use ccode$ instead. "));
            // drillcur$ precedes drl_dia$ because 'i' < 'l' after "dr". The ten drl_prm entries
            // follow in text order: drl_prm1$, drl_prm10$, then drl_prm2$ to drl_prm9$. All ten
            // share one description.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("drillcur$", "Wire", string.Empty, "DRILL DATA", "Indicates a drill cycle (long or canned) is active."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("drl_dia$", "Wire", string.Empty, "DRILL DATA", "For Router block drill operations, this is the diameter of the drill that has been selected for the current hole. "));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("drl_prm1$", "Wire", string.Empty, "DRILL DATA", "The custom drill parameters passed with the drill cycle NCI Gcode 82 data."));
            // drl_prm10$ sits directly after drl_prm1$ for the same reason cant_pos10$ does: the
            // shared prefix ends at '$' in the shorter name, and '$' ranks below '0'.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("drl_prm10$", "Wire", string.Empty, "DRILL DATA", "The custom drill parameters passed with the drill cycle NCI Gcode 82 data."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("drl_prm2$", "Wire", string.Empty, "DRILL DATA", "The custom drill parameters passed with the drill cycle NCI Gcode 82 data."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("drl_prm3$", "Wire", string.Empty, "DRILL DATA", "The custom drill parameters passed with the drill cycle NCI Gcode 82 data."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("drl_prm4$", "Wire", string.Empty, "DRILL DATA", "The custom drill parameters passed with the drill cycle NCI Gcode 82 data."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("drl_prm5$", "Wire", string.Empty, "DRILL DATA", "The custom drill parameters passed with the drill cycle NCI Gcode 82 data."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("drl_prm6$", "Wire", string.Empty, "DRILL DATA", "The custom drill parameters passed with the drill cycle NCI Gcode 82 data."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("drl_prm7$", "Wire", string.Empty, "DRILL DATA", "The custom drill parameters passed with the drill cycle NCI Gcode 82 data."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("drl_prm8$", "Wire", string.Empty, "DRILL DATA", "The custom drill parameters passed with the drill cycle NCI Gcode 82 data."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("drl_prm9$", "Wire", string.Empty, "DRILL DATA", "The custom drill parameters passed with the drill cycle NCI Gcode 82 data."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("dum$", "Wire", string.Empty, "OTHER", "Reserved for internal processing only. Never use this variable!"));
            // dwell$ alone uses the DWELL label and closes the d names, since "dw" ranks after
            // "du".
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("dwell$", "Wire", string.Empty, "DWELL", "Machine dwell time."));
            // e$ opens the e names, ahead of ea$, because a name ending at '$' sorts before any
            // longer name with the same start.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("e$", "Wire", string.Empty, "NC OUTPUT", "Output a carriage return/line feed to the output (NC) file."));
            // ea$ shares ARC DATA with arcrad$, arcrad_end$, arc_pitch$, eo$, full_arc_flg$, sa$,
            // so$ and sweep$.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("ea$", "Wire", string.Empty, "ARC DATA", "End angle (in degrees) of an arc move."));
            // The \" sequences are C# escapes that place literal double quotes inside the
            // description. They are part of the stored text, not delimiters. This entry starts six
            // end_ names that share the TOOLCHANGE/OPERATION DATA label.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("end_gcode$", "Wire", string.Empty, "TOOLCHANGE/OPERATION DATA", "In postblock ptoolend$, this is the NCI Gcode on the next tool change (\"null\" or \"real\" toolchange)."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("end_op_id$", "Wire", string.Empty, "TOOLCHANGE/OPERATION DATA", "In postblock ptoolend$, this is the Operation ID on the next tool change."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("end_opcode$", "Wire", string.Empty, "TOOLCHANGE/OPERATION DATA", "In postblock ptoolend$, this is the Operation code on the next tool change."));
            // end_str_ix$ falls inside the end_ run by name alone ("end_s" between "end_o" and
            // "end_t"), although its STRING HELPER label differs from its neighbours'.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("end_str_ix$", "Wire", string.Empty, "STRING HELPER", "Holds the ending match index in a string variable for the string functions strstr $and scan$."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("end_tlplnno$", "Wire", string.Empty, "TOOLCHANGE/OPERATION DATA", "In postblock ptoolend$, this is the tool plane (Tplane) number on the next tool change."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("end_tool_op$", "Wire", string.Empty, "TOOLCHANGE/OPERATION DATA", "In postblock ptoolend$, this is the tool_op$ value for the next tool change."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("end_workofs$", "Wire", string.Empty, "TOOLCHANGE/OPERATION DATA", "In postblock ptoolend$, this is the work offset number on the next tool change."));
            // eo$ precedes eob$ because '$' ranks below 'b'. The two use different labels, ARC
            // DATA and NC OUTPUT.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("eo$", "Wire", string.Empty, "ARC DATA", "End octant of the current arc."));
            // eob$ shares NC OUTPUT with absinc$, e$, no_spc$, omitcrlf$, spaces$, transchr$ and
            // use_alt_eob$.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("eob$", "Wire", string.Empty, "NC OUTPUT", "Optional end-of-block character."));
            // epac_flg$ precedes err_file$ because 'p' < 'r' after 'e'. brk_epac_flg$ and
            // ccode_epac_flg$ elsewhere reuse its name as a suffix.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("epac_flg$", "Wire", string.Empty, "WIRE TOOLCHANGE/OPERATION DATA", "Indicates that a new power setting or condition code (epac) is used on the approach point."));
            // err_file$ precedes error_msg$ because '_' ranks below 'o' after "err". These two are
            // the ERROR FILE entries.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("err_file$", "Wire", string.Empty, "ERROR FILE", "Controls if the .ERR error log file is saved after post processing. Set in control definition: Files page."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("error_msg$", "Wire", string.Empty, "ERROR FILE", "Controls the display of error messages during post processing. Set in control definition: Files page."));
            // ex$ and exitpost$ use LOOP CONTROL, as do nci_rewind$ and redo_proc$ later in the
            // list.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("ex$", "Wire", string.Empty, "LOOP CONTROL", "Aborts the current postline at the location of the command and returns to the NCI file to read the next set of NCI lines."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("exitpost$", "Wire", string.Empty, "LOOP CONTROL", "Aborts the entire posting process and exits the post executable."));
            // extend$ uses MATH HELPER, as do axisx$ to axisz$, newglobal$, ptfixx$ to ptfixz$,
            // ptnearx$ to ptnearz$, ss_underflow$, t1$, t2$ and xresult$.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("extend$", "Wire", string.Empty, "MATH HELPER", "Provides access to the extended variable set."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("extprg$", "Wire", string.Empty, "SUB FILES", "Control use/creation of alternate program file (EXT)."));
            // This description contains two consecutive spaces after a full stop. Like every
            // description here, it is stored unchanged.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("fastmode$", "Wire", string.Empty, "DEBUG VARS", "OBSOLETE: Speed up post processing by suppressing progress-indicator dots (displayed in Mastercam message area) and debug information, even if bug2$, bug3$ or bug4$ are set.  Important note: This also causes MP to ignore the scaling variables scalex$, scaley$, scalez$."));
            // fil_sharp_neg$, fil_sharp_pos$ and fil_sharp_uv$ follow "neg" < "pos" < "uv" and
            // share their label with make_fishtail$, qrtyp$, qstep$, wq$ and wr$.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("fil_sharp_neg$", "Wire", string.Empty, "WIRE AGIE", "Inserts arcs at intersecting corners and the move is in the CW direction. The inserted arc inherits the intersecting corner type."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("fil_sharp_pos$", "Wire", string.Empty, "WIRE AGIE", "Inserts arcs at intersecting corners and the move is in the CCW direction. The inserted arc inherits the intersecting corner type."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("fil_sharp_uv$", "Wire", string.Empty, "WIRE AGIE", "Inserts an arc radius equal to the wire diameter divided by two with the sharp corner type specified on arc elements in a 2D wirepath. The intersecting corners generated on the UV plane are filleted."));
            // first_tool$ shares TOOL DATA with force_tlchg$, last_tool$, next_tool$, ntools$, t$
            // and ttblend$.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("first_tool$", "Wire", string.Empty, "TOOL DATA", "First tool number used in the program."));
            // fleader$ is one of the three TAPE LEADER entries, with ldrcode$ and ncldr$.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("fleader$", "Wire", string.Empty, "TAPE LEADER", "Command variable: tape leader function."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("force_tlchg$", "Wire", string.Empty, "TOOL DATA", "Status of the 'Force tool change' option from the Tool parameters page. "));
            // fr$ precedes the sixteen fr_max_ and fr_min_ entries because '$' ranks below '_'.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("fr$", "Wire", string.Empty, "FEED DATA", "Feed rate of current tool movement."));
            // Eight fr_max_ entries follow in the order ideg, iinv, ipm, ipr, mdeg, minv, mpm,
            // mpr. The first letter after the prefix splits i from m. The second orders d < i < p.
            // Then "pm" < "pr" because 'm' < 'r'.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("fr_max_ideg$", "Wire", string.Empty, "FEED SETTING", "Maximum feed rate as set in the machine definition (inches per degree)."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("fr_max_iinv$", "Wire", string.Empty, "FEED SETTING", "Maximum inverse feed rate in inch units as set in the machine definition"));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("fr_max_ipm$", "Wire", string.Empty, "FEED SETTING", "Maximum feed rate for this machine as set in the machine definition (inches per minute)."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("fr_max_ipr$", "Wire", string.Empty, "FEED SETTING", "Maximum feed rate as set in the machine definition (inches per revolution)."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("fr_max_mdeg$", "Wire", string.Empty, "FEED SETTING", "Maximum feed rate in metric units (per degree) as set in the machine definition."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("fr_max_minv$", "Wire", string.Empty, "FEED SETTING", "Maximum inverse feed rate in metric units as set in the machine definition."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("fr_max_mpm$", "Wire", string.Empty, "FEED SETTING", "Maximum feed rate for this machine in metric units (per minute)."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("fr_max_mpr$", "Wire", string.Empty, "FEED SETTING", "Maximum feed rate in metric units as set in the machine definition (per revolution)."));
            // The eight fr_min_ entries repeat the fr_max_ order. The whole fr_max_ block comes
            // first because "fr_ma" ranks below "fr_mi".
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("fr_min_ideg$", "Wire", string.Empty, "FEED SETTING", "Minimum feed rate measured in inches per degree, as set in the machine definition."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("fr_min_iinv$", "Wire", string.Empty, "FEED SETTING", "Minimum inverse feed rate in metric units as set in the machine definition."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("fr_min_ipm$", "Wire", string.Empty, "FEED SETTING", "The minimum feedrate as set in the machine definition (inches per minute)."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("fr_min_ipr$", "Wire", string.Empty, "FEED SETTING", "Minimum feed rate as set in the machine definition (inches per revolution)."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("fr_min_mdeg$", "Wire", string.Empty, "FEED SETTING", "Minimum feed rate in metric units (per degree) as set in the machine definition."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("fr_min_minv$", "Wire", string.Empty, "FEED SETTING", "Minimum inverse feed rate in metric units as set in the machine definition."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("fr_min_mpm$", "Wire", string.Empty, "FEED SETTING", "Minimum feed rate in metric units (per minute) as set in the machine definition."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("fr_min_mpr$", "Wire", string.Empty, "FEED SETTING", "Minimum feed rate in metric units as set in the machine definition (per revolution)."));
            // fr_pos$ follows the fr_min_ block because 'p' ranks after 'm' at the fourth
            // character. full_arc_flg$ then follows because "fu" ranks after "fr".
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("fr_pos$", "Wire", string.Empty, "FEED DATA", "Positive feed rate. This numeric variable keeps the modal positive value of fr$ and frplunge$."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("full_arc_flg$", "Wire", string.Empty, "ARC DATA", "Flags if current arc is a full circle (360-degree sweep) in a single NC block."));
            // g20code$ and g30code$ precede the g30code_2$ to g30code_4$ run by the '$'-before-'_'
            // rule. That run is one of seven three-entry runs (g30code_, wcor_rad_, wx_, wxc_,
            // wy_, wyc_, wz_) labelled WIRE DIRECT CONVERSION, each with suffixes 2, 3 and 4.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("g20code$", "Wire", string.Empty, "NCI LINE DATA", "Gcode from the first line in the four-line set NCI file read with 4-axis direct wirepaths. This is also set with 2D contours. "));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("g30code$", "Wire", string.Empty, "NCI LINE DATA", "Gcode from the third line in the four-line set NCI file read with 4-axis direct wirepaths."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("g30code_2$", "Wire", string.Empty, "WIRE DIRECT CONVERSION", "The upper contour Gcode results of the conversion are stored in these variables."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("g30code_3$", "Wire", string.Empty, "WIRE DIRECT CONVERSION", "The upper contour Gcode results of the conversion are stored in these variables."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("g30code_4$", "Wire", string.Empty, "WIRE DIRECT CONVERSION", "The upper contour Gcode results of the conversion are stored in these variables."));
            // g60_mode$ and last_g60_wt$ share the WIRE NC OUTPUT HELPER label. last_g60_wt$ sorts
            // into the l names, far from this entry.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("g60_mode$", "Wire", string.Empty, "WIRE NC OUTPUT HELPER", "Enable a routine to replace line-arc-line tangent conditions with the intersection of the lines, and set the numeric variable arcrad$ for output as the implied corner radius. The arc move is skipped."));
            // gcode$ shares NCI LINE DATA with g20code$, g30code$, gnci$ and nci_line$.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("gcode$", "Wire", string.Empty, "NCI LINE DATA", "NCI Gcode value from the first line in the two-line set NCI file read."));
            // get_1004$ precedes getnextop$ because '_' ranks below 'n' after "get". The two use
            // different labels.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("get_1004$", "Wire", string.Empty, "TOOLCHANGE/OPERATION DATA", "Read the NCI Gcode 1004 line with the getnextop$ routine."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("getnextop$", "Wire", string.Empty, "NEXT MOVE VARS", "Access specific variables for the next NCI line."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("gnci$", "Wire", string.Empty, "NCI LINE DATA", "Capture the Gcode from the NCI file."));
            // i$, j$ and k$ carry the ARC COORD label, as do xc$, yc$ and zc$. Name order places
            // each in its own letter's section rather than together.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("i$", "Wire", string.Empty, "ARC COORD", "Incremental distance from an arc endpoint to the center along the X axis."));
            // immediate$ precedes inhibit_probe$ and inittaper$ because "im" ranks below "in".
            // immediate$ and inittaper$ share WIRE TAPER with nextwt$, nextwt_immd$, wt$,
            // wt_immd$, wt_max$ and wtpr$.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("immediate$", "Wire", string.Empty, "WIRE TAPER", "Enable conversion of the two points generated in 2D wirepath for an immediate taper change to a single point. The variable is used to return the status of the immediate taper change"));
            // inhibit_probe$ uses NC OUTPUT HELPER, as do nc_lout$, no_nc_out$, no_updprv$,
            // probe_active$, probe_head$, rpd_typ_v7$, skp_lead_flgs$, strtool_v7$, surrogate$,
            // the uninhibit entries and x_probe_opt$.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("inhibit_probe$", "Wire", string.Empty, "NC OUTPUT HELPER", "Command variable: suspend Renishaw probing output."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("inittaper$", "Wire", string.Empty, "WIRE TAPER", "Taper angle in degrees at the initial point in the wirepath. This value is available at the tool change postblock calls."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("ipr_actv$", "Wire", string.Empty, "FEED DATA", "Indicate feed rate units (per revolution or per minute)."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("j$", "Wire", string.Empty, "ARC COORD", "Incremental distance from an arc endpoint to the center along the Y axis."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("k$", "Wire", string.Empty, "ARC COORD", "Incremental distance from an arc endpoint to the center along the Z axis."));
            // landheight$ shares WIRE NC PLANE/VECTOR DATA with trimplane1$, trimplane2$,
            // uvheight$, wplane$ and xyheight$.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("landheight$", "Wire", string.Empty, "WIRE NC PLANE/VECTOR DATA", "Land height value from wirepath contour parameters page."));
            // last_g60_wt$ precedes last_tool$ because 'g' < 't' after "last_".
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("last_g60_wt$", "Wire", string.Empty, "WIRE NC OUTPUT HELPER", "Holds the taper for the immediate taper changes at the start of a replaced arc move when the g60_mode$ is active."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("last_tool$", "Wire", string.Empty, "TOOL DATA", "Holds the number of the last tool used in the NCI file."));
            // lccprg$ is the LCC counterpart of auxprg$, extprg$ and subprg$. It sorts after
            // last_tool$ because 'c' ranks after 'a' at the second character.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("lccprg$", "Wire", string.Empty, "SUB FILES", "Control use/creation of alternate program file (LCC)."));
            // ldrcode$ precedes the lin names because 'd' < 'i' at the second character.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("ldrcode$", "Wire", string.Empty, "TAPE LEADER", "Sets the ASCII value of the character to be used for the tape trailer/leader code. This is output with the fleader function. "));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("linarc$", "Wire", string.Empty, "ARC SETTING", "Breaks arc moves into line segments."));
            // lines_aux$, lines_ext$, lines_lcc$, lines_nc$ and lines_sub$ run in the order aux <
            // ext < lcc < nc < sub and share the SUBFILES label.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("lines_aux$", "Wire", string.Empty, "SUBFILES", "NC section processing line count of alternate program file (.AUX)."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("lines_ext$", "Wire", string.Empty, "SUBFILES", "NC section processing line count of alternate program file (.EXT)."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("lines_lcc$", "Wire", string.Empty, "SUBFILES", "NC section processing line count of alternate program file (.LCC)."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("lines_nc$", "Wire", string.Empty, "SUBFILES", "NC section processing line count of NC program file (.NC)."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("lines_sub$", "Wire", string.Empty, "SUBFILES", "NC section processing line count of alternate program file (.SUB)."));
            // linklvar$, linkplnvar$ and linktolvar$ follow "linkl" < "linkp" < "linkt". They come
            // after the lines_ run because "line" ranks below "link".
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("linklvar$", "Wire", string.Empty, "OTHER HELPER", "Used when updating pre-X posts: when this variable is set to 1, the lathe canned cycle variables are automatically set to the same values as the mill versions."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("linkplnvar$", "Wire", string.Empty, "OTHER HELPER", "Used when updating pre-X posts: when this variable is set to 1, the lathe arc support variables are automatically set to the same values as the mill versions."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("linktolvar$", "Wire", string.Empty, "OTHER HELPER", "Automatically sets values for metric tolerance variables based on the inch versions."));
            // listrad$ and listtpr$ use WIRE INFO/TOOL TABLE. cc_type$, offset_mach$,
            // offset_total$ and stock_leave$ name listrad$ in their descriptions, and all four are
            // listed separately.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("listrad$", "Wire", string.Empty, "WIRE INFO/TOOL TABLE", "Enables the call to the postblock pradlist$ to generate the wire radius list."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("listtpr$", "Wire", string.Empty, "WIRE INFO/TOOL TABLE", "Enables the call to the postblock ptprlist$ to generate the wire taper list."));
            // lofs$ and offset$ are both listed. The description here points to offset$, which
            // uses TOOL COMPENSATION while this entry uses WIRE TOOL COMPENSATION.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("lofs$", "Wire", string.Empty, "WIRE TOOL COMPENSATION", "Current offset register number as entered in Mastercam. This is now obsolete; use offset$ instead."));
            // ltol$ is the inch-side twin of met_ltol$. It sorts after lofs$ because 't' ranks
            // after 'o' at the second character.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("ltol$", "Wire", string.Empty, "TOLERANCE", "Length tolerance."));
            // m_vers_no$ precedes m1$ because '_' ranks below every digit. This is the clearest
            // case of the rule that places underscores ahead of digits.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("m_vers_no$", "Wire", string.Empty, "VERSION", "Mastercam minor version number."));
            // m1$ to m9$ form the tool-plane series of nine identical-description entries under
            // MATRIX DATA. main_prg_no$ follows because digits rank below letters.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("m1$", "Wire", string.Empty, "MATRIX DATA", "Tool plane matrix."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("m2$", "Wire", string.Empty, "MATRIX DATA", "Tool plane matrix."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("m3$", "Wire", string.Empty, "MATRIX DATA", "Tool plane matrix."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("m4$", "Wire", string.Empty, "MATRIX DATA", "Tool plane matrix."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("m5$", "Wire", string.Empty, "MATRIX DATA", "Tool plane matrix."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("m6$", "Wire", string.Empty, "MATRIX DATA", "Tool plane matrix."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("m7$", "Wire", string.Empty, "MATRIX DATA", "Tool plane matrix."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("m8$", "Wire", string.Empty, "MATRIX DATA", "Tool plane matrix."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("m9$", "Wire", string.Empty, "MATRIX DATA", "Tool plane matrix."));
            // main_prg_no$ shares NC FILE/SUBPROGRAM with mrg_subfile$, progno$, the four sub_
            // names, subfile$, subno$, subout$ and subtyp$. subprg$ uses SUB FILES instead.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("main_prg_no$", "Wire", string.Empty, "NC FILE/SUBPROGRAM", "Transform subprogram number."));
            // make_fishtail$ sorts between main_prg_no$ and maptomachview$ because, after "ma",
            // 'i' < 'k' < 'p'.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("make_fishtail$", "Wire", string.Empty, "WIRE AGIE", "Produces an arc move when the fishtail corner type is selected on intersecting corners. The inserted arc is always generated on the obtuse angle portion of the intersection. "));
            // maptomachview$ carries the BREAK MOVE VARS label, which otherwise appears only on
            // the brk_ entries. Labels are chosen per entry, not inferred from names.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("maptomachview$", "Wire", string.Empty, "BREAK MOVE VARS", "Contains the setting of the following control definition option: 'Translate NCI coordinates to Machine View with aggregate' [Work System page]"));
            // matb1$ to matb9$ pass one long identical description, so all nine items share a
            // single interned string. The matb run precedes matm because 'b' < 'm'.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("matb1$", "Wire", string.Empty, "MATRIX DATA", "matb1-matb9 are the matrix that describes the machine base coordinate system. Each group of 3 variables represents the X-Y-Z coordinates of a unitized vector (in other words, a vector of length 1). Each vector represents one of the axes of the machine base coordinate system."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("matb2$", "Wire", string.Empty, "MATRIX DATA", "matb1-matb9 are the matrix that describes the machine base coordinate system. Each group of 3 variables represents the X-Y-Z coordinates of a unitized vector (in other words, a vector of length 1). Each vector represents one of the axes of the machine base coordinate system."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("matb3$", "Wire", string.Empty, "MATRIX DATA", "matb1-matb9 are the matrix that describes the machine base coordinate system. Each group of 3 variables represents the X-Y-Z coordinates of a unitized vector (in other words, a vector of length 1). Each vector represents one of the axes of the machine base coordinate system."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("matb4$", "Wire", string.Empty, "MATRIX DATA", "matb1-matb9 are the matrix that describes the machine base coordinate system. Each group of 3 variables represents the X-Y-Z coordinates of a unitized vector (in other words, a vector of length 1). Each vector represents one of the axes of the machine base coordinate system."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("matb5$", "Wire", string.Empty, "MATRIX DATA", "matb1-matb9 are the matrix that describes the machine base coordinate system. Each group of 3 variables represents the X-Y-Z coordinates of a unitized vector (in other words, a vector of length 1). Each vector represents one of the axes of the machine base coordinate system."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("matb6$", "Wire", string.Empty, "MATRIX DATA", "matb1-matb9 are the matrix that describes the machine base coordinate system. Each group of 3 variables represents the X-Y-Z coordinates of a unitized vector (in other words, a vector of length 1). Each vector represents one of the axes of the machine base coordinate system."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("matb7$", "Wire", string.Empty, "MATRIX DATA", "matb1-matb9 are the matrix that describes the machine base coordinate system. Each group of 3 variables represents the X-Y-Z coordinates of a unitized vector (in other words, a vector of length 1). Each vector represents one of the axes of the machine base coordinate system."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("matb8$", "Wire", string.Empty, "MATRIX DATA", "matb1-matb9 are the matrix that describes the machine base coordinate system. Each group of 3 variables represents the X-Y-Z coordinates of a unitized vector (in other words, a vector of length 1). Each vector represents one of the axes of the machine base coordinate system."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("matb9$", "Wire", string.Empty, "MATRIX DATA", "matb1-matb9 are the matrix that describes the machine base coordinate system. Each group of 3 variables represents the X-Y-Z coordinates of a unitized vector (in other words, a vector of length 1). Each vector represents one of the axes of the machine base coordinate system."));
            // matm1$ to matm9$ also share one description that names rotaxtyp$, which has its own
            // entry under ROTARY CONVERSION VARS.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("matm1$", "Wire", string.Empty, "MATRIX DATA", "matm1 - matm9 represent the internal coordinate mapping matrix for rotaxtyp$ = 2 and rotaxtyp$ = 4."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("matm2$", "Wire", string.Empty, "MATRIX DATA", "matm1 - matm9 represent the internal coordinate mapping matrix for rotaxtyp$ = 2 and rotaxtyp$ = 4."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("matm3$", "Wire", string.Empty, "MATRIX DATA", "matm1 - matm9 represent the internal coordinate mapping matrix for rotaxtyp$ = 2 and rotaxtyp$ = 4."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("matm4$", "Wire", string.Empty, "MATRIX DATA", "matm1 - matm9 represent the internal coordinate mapping matrix for rotaxtyp$ = 2 and rotaxtyp$ = 4."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("matm5$", "Wire", string.Empty, "MATRIX DATA", "matm1 - matm9 represent the internal coordinate mapping matrix for rotaxtyp$ = 2 and rotaxtyp$ = 4."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("matm6$", "Wire", string.Empty, "MATRIX DATA", "matm1 - matm9 represent the internal coordinate mapping matrix for rotaxtyp$ = 2 and rotaxtyp$ = 4."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("matm7$", "Wire", string.Empty, "MATRIX DATA", "matm1 - matm9 represent the internal coordinate mapping matrix for rotaxtyp$ = 2 and rotaxtyp$ = 4."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("matm8$", "Wire", string.Empty, "MATRIX DATA", "matm1 - matm9 represent the internal coordinate mapping matrix for rotaxtyp$ = 2 and rotaxtyp$ = 4."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("matm9$", "Wire", string.Empty, "MATRIX DATA", "matm1 - matm9 represent the internal coordinate mapping matrix for rotaxtyp$ = 2 and rotaxtyp$ = 4."));
            // max_atol$ precedes maxnccomment$ and maxrad$ because '_' ranks below letters.
            // maxnccomment$ precedes maxrad$ because 'n' < 'r'.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("max_atol$", "Wire", string.Empty, "TOLERANCE", "Arc sweep limit. Used in Wire with g60_mode$ to determine what is an intersection with G60 moves and fishtail generator."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("maxnccomment$", "Wire", string.Empty, "COMMENTS", "Maximum length for comments in NCI file. This is set in control definition NC Output page. Comments longer than this value are truncated."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("maxrad$", "Wire", string.Empty, "TOLERANCE", "Maximum radius value to output for arc moves."));
            // The six mc_ entries are ordered by name (day, hour, min, mon, sec, year), not by
            // size of time unit. "min" precedes "mon" because 'i' < 'o'.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("mc_day$", "Wire", string.Empty, "VERSION", "Mastercam time/date stamp of the MCX file (day of the month)"));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("mc_hour$", "Wire", string.Empty, "VERSION", "Mastercam time/date stamp of the MCX file (hour)"));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("mc_min$", "Wire", string.Empty, "VERSION", "Mastercam time/date stamp of the MCX file (minute)"));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("mc_mon$", "Wire", string.Empty, "VERSION", "Mastercam time/date stamp of the MCX file (month)"));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("mc_sec$", "Wire", string.Empty, "VERSION", "Mastercam time/date stamp of the MCX file (second)"));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("mc_year$", "Wire", string.Empty, "VERSION", "Mastercam time/date stamp of the MCX file (year)"));
            // mergeaux$, mergeext$, mergelcc$ and mergesub$ keep the aux < ext < lcc < sub order.
            // Each description names a subout$ value, and subout$ is itself listed under NC
            // FILE/SUBPROGRAM.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("mergeaux$", "Wire", string.Empty, "SUB FILES", "Merge contents of the open alternate file output stream auxprg$ with the currently open output stream. This is defined by the numeric variable subout$ = 2."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("mergeext$", "Wire", string.Empty, "SUB FILES", "Merges contents of the open alternate file output stream extprg$ with the currently open output stream. This is defined by the numeric variable subout$ = 3."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("mergelcc$", "Wire", string.Empty, "SUB FILES", "Merges contents of the open alternate file output stream lccprg$ with the currently open output stream. This is defined by the numeric variable subout$ = 4."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("mergesub$", "Wire", string.Empty, "SUB FILES", "Merges contents of the open alternate file output stream subprg$ with the currently open output stream. This is defined by the numeric variable subout$ = 1. "));
            // Ten met_ entries follow. Nine of them pair with inch-side entries elsewhere:
            // arc_tol$, chord_tol$, ltol$, maxrad$, minarc$, minrad$, mtol$, vert_tol$ and xtol$.
            // The metric twin always sorts into the m names, far from its partner.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("met_arc_tol$", "Wire", string.Empty, "TOLERANCE", "Arc tolerance (metric). Used with arccheck$, larccheck$ to validate an arc. Rounding tolerances are calculated from the value stored in the variable mtol$. This rounding tolerance should be set to match the format of the axes output variables."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("met_chord_tol$", "Wire", string.Empty, "TOLERANCE", "Chordal deviation tolerance for breaking arcs and lines (metric)."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("met_ltol$", "Wire", string.Empty, "TOLERANCE", "Length tolerance (metric)."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("met_maxrad$", "Wire", string.Empty, "TOLERANCE", "Maximum radius value to output for arc moves (metric)."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("met_minarc$", "Wire", string.Empty, "TOLERANCE", "Minimum arc length tolerance (metric)."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("met_minrad$", "Wire", string.Empty, "TOLERANCE", "Minimum arc radius tolerance (metric)."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("met_mtol$", "Wire", string.Empty, "TOLERANCE", "Motion tolerance (metric). This is also used to set the formatting of NCI data internally."));
            // met_tool$ sits among the metric tolerances by name, but its label is
            // TOOLCHANGE/OPERATION DATA, not TOLERANCE.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("met_tool$", "Wire", string.Empty, "TOOLCHANGE/OPERATION DATA", "Metric flag."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("met_vert_tol$", "Wire", string.Empty, "TOLERANCE", "Tolerance applied to the tool vector in 5-axis toolpaths to determine if the vector is to be considered vertical (metric)."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("met_xtol$", "Wire", string.Empty, "TOLERANCE", "Intersection tolerance (metric)."));
            // mi1$ to mi10$ follow text order: mi1$, mi10$, then mi2$ to mi9$, the same placement
            // as the other two-digit runs. All ten pass the same description.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("mi1$", "Wire", string.Empty, "MISC INT/REAL", "Miscellaneous integers entered in the Miscellaneous values dialog box."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("mi10$", "Wire", string.Empty, "MISC INT/REAL", "Miscellaneous integers entered in the Miscellaneous values dialog box."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("mi2$", "Wire", string.Empty, "MISC INT/REAL", "Miscellaneous integers entered in the Miscellaneous values dialog box."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("mi3$", "Wire", string.Empty, "MISC INT/REAL", "Miscellaneous integers entered in the Miscellaneous values dialog box."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("mi4$", "Wire", string.Empty, "MISC INT/REAL", "Miscellaneous integers entered in the Miscellaneous values dialog box."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("mi5$", "Wire", string.Empty, "MISC INT/REAL", "Miscellaneous integers entered in the Miscellaneous values dialog box."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("mi6$", "Wire", string.Empty, "MISC INT/REAL", "Miscellaneous integers entered in the Miscellaneous values dialog box."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("mi7$", "Wire", string.Empty, "MISC INT/REAL", "Miscellaneous integers entered in the Miscellaneous values dialog box."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("mi8$", "Wire", string.Empty, "MISC INT/REAL", "Miscellaneous integers entered in the Miscellaneous values dialog box."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("mi9$", "Wire", string.Empty, "MISC INT/REAL", "Miscellaneous integers entered in the Miscellaneous values dialog box."));
            // minarc$ and minrad$ pair with met_minarc$ and met_minrad$. They follow mi9$ because
            // digits rank below the letter 'n'.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("minarc$", "Wire", string.Empty, "TOLERANCE", "Minimum arc length tolerance."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("minrad$", "Wire", string.Empty, "TOLERANCE", "Minimum arc radius tolerance."));
            // mon$ precedes month$ because '$' ranks below 't'. Both share TIME/DATE with date$,
            // day$, time$, timeout$ and year$.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("mon$", "Wire", string.Empty, "TIME/DATE", "Alternate system month. Affected by format"));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("month$", "Wire", string.Empty, "TIME/DATE", "System month. Affected by format"));
            // motst$, move_ang$, move_ang_pln$ and move_ang3$ show all three tie-breaks. "mot" <
            // "mov", then '$' < '_' < '3' after "move_ang", so move_ang3$ comes last.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("motst$", "Wire", string.Empty, "CONTOUR FLAGS", "Linear axis motion indicator."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("move_ang$", "Wire", string.Empty, "CONTOUR FLAGS", "Angle between the current move and the next move in the XY plane, as seen from the top view. The next move after contour is determined by the nextop$ value."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("move_ang_pln$", "Wire", string.Empty, "CONTOUR FLAGS", "Indicates the plane in which the move_ang$ value applies. By default this is set to 0 for compatibility with older posts. Initialize it to a negative value to have MP dynamically update the value. "));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("move_ang3$", "Wire", string.Empty, "CONTOUR FLAGS", "Angle between the current move and the next move as viewed from the plane formed by the two moves."));
            // mr1$ to mr10$ repeat the mi ordering: mr1$, mr10$, then mr2$ to mr9$, all with one
            // shared description.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("mr1$", "Wire", string.Empty, "MISC INT/REAL", "Miscellaneous reals entered in the Miscellaneous values dialog box."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("mr10$", "Wire", string.Empty, "MISC INT/REAL", "Miscellaneous reals entered in the Miscellaneous values dialog box."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("mr2$", "Wire", string.Empty, "MISC INT/REAL", "Miscellaneous reals entered in the Miscellaneous values dialog box."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("mr3$", "Wire", string.Empty, "MISC INT/REAL", "Miscellaneous reals entered in the Miscellaneous values dialog box."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("mr4$", "Wire", string.Empty, "MISC INT/REAL", "Miscellaneous reals entered in the Miscellaneous values dialog box."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("mr5$", "Wire", string.Empty, "MISC INT/REAL", "Miscellaneous reals entered in the Miscellaneous values dialog box."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("mr6$", "Wire", string.Empty, "MISC INT/REAL", "Miscellaneous reals entered in the Miscellaneous values dialog box."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("mr7$", "Wire", string.Empty, "MISC INT/REAL", "Miscellaneous reals entered in the Miscellaneous values dialog box."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("mr8$", "Wire", string.Empty, "MISC INT/REAL", "Miscellaneous reals entered in the Miscellaneous values dialog box."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("mr9$", "Wire", string.Empty, "MISC INT/REAL", "Miscellaneous reals entered in the Miscellaneous values dialog box."));
            // mrg_subfile$ follows mr9$ because the digit '9' ranks below the letter 'g'.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("mrg_subfile$", "Wire", string.Empty, "NC FILE/SUBPROGRAM", "Merges contents of all the subprogram output streams."));
            // mtol$ is the inch-side twin of met_mtol$. The two descriptions differ only by the
            // metric note.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("mtol$", "Wire", string.Empty, "TOLERANCE", "Motion tolerance. This is also used to set the formatting of NCI data internally."));
            // n$ opens the n names, ahead of nc_lout$, by the '$'-first rule. The seqno$ and
            // seqinc$ named in its description are SEQUENCE entries of their own.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("n$", "Wire", string.Empty, "SEQUENCE", "Output variable for the sequence number. The initial value is inherited from seqno$, and is incremented by seqinc$ during processing."));
            // nc_lout$ precedes the nch entries because '_' ranks below 'h'. nchar$, nchaux$,
            // nchext$, nchlcc$ and nchsub$ then run "ar" < "au" < "ex" < "lc" < "su".
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("nc_lout$", "Wire", string.Empty, "NC OUTPUT HELPER", "Indicates if NC output was generated."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("nchar$", "Wire", string.Empty, "SUB FILES", "Current number of characters written to the NC file."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("nchaux$", "Wire", string.Empty, "SUB FILES", "Current number of characters written to the .AUX file."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("nchext$", "Wire", string.Empty, "SUB FILES", "Current number of characters written to the .EXT file."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("nchlcc$", "Wire", string.Empty, "SUB FILES", "Current number of characters written to the .LCC file."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("nchsub$", "Wire", string.Empty, "SUB FILES", "Current number of characters written to the .SUB file."));
            // nci_line$ and nci_rewind$ follow the nch run because 'i' ranks after 'h' at the
            // third character. Their labels differ: NCI LINE DATA and LOOP CONTROL.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("nci_line$", "Wire", string.Empty, "NCI LINE DATA", "NCI line number currently being processed."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("nci_rewind$", "Wire", string.Empty, "LOOP CONTROL", "Restarts the NCI file read from the location of the command word in the post customization file. The NCI file is reset to the start of the file."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("ncldr$", "Wire", string.Empty, "TAPE LEADER", "Sets the number of leader characters output by the fleader$ function."));
            // nesting_op_id$ has a tool-table counterpart, tt_nesting_op_id$, listed under
            // INFO/TOOL TABLE.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("nesting_op_id$", "Wire", string.Empty, "TOOLCHANGE/OPERATION DATA", "Parameter #19 (from the NCI Gcode 1016 data) is the operation ID of the immediate (in case of nested nesting operations) parent nesting operation. This value is loaded into nesting_op_id$"));
            // newaux$, newext$, newglobal$, newlcc$, newnc$ and newsub$ run by name. newglobal$
            // therefore sits inside the file-stream entries although its label is MATH HELPER, and
            // newnc$ uses SUBFILES while the others use SUB FILES.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("newaux$", "Wire", string.Empty, "SUB FILES", "Closes and reopens the open alternate file output stream auxprg $with a new path, file name, or extension."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("newext$", "Wire", string.Empty, "SUB FILES", "Closes and reopens the open alternate file output stream extprg$ with a new path, file name or extension."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("newglobal$", "Wire", string.Empty, "MATH HELPER", "Controls when global variables are computed."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("newlcc$", "Wire", string.Empty, "SUB FILES", "Closes and reopens the open alternate file output stream lccprg$ with a new path, file name or extension."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("newnc$", "Wire", string.Empty, "SUBFILES", "NC section processing close and reopen the NC file output file with a new path, file name or extension."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("newsub$", "Wire", string.Empty, "SUB FILES", "Close and reopen the open alternate file output stream subprg$ with a new path, file name or extension."));
            // next_tool$ precedes the other next names because '_' ranks below letters. Its label
            // is TOOL DATA, while most next entries that follow use NEXT MOVE VARS.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("next_tool$", "Wire", string.Empty, "TOOL DATA", "Next tool number used in the program at the current tool change."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("nextccomp$", "Wire", string.Empty, "NEXT MOVE VARS", "Provides the next NCI Gcode cutter compensation."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("nextcflg$", "Wire", string.Empty, "NEXT MOVE VARS", "Provides the next NCI Gcode contour flag."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("nextdc$", "Wire", string.Empty, "NEXT MOVE VARS", "Provides the next NCI Gcode 81 drill cycle selector."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("nextfullarcflg$", "Wire", string.Empty, "NEXT MOVE VARS", "Provides the next NCI Gcode do_full_arc$ value."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("nextop$", "Wire", string.Empty, "NEXT MOVE VARS", "Provides the next NCI Gcode."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("nextplane$", "Wire", string.Empty, "NEXT MOVE VARS", "Provides the next NCI Gcode plane."));
            // nextu$, nextv$ and nextw$ pass descriptions that differ only in the coordinate
            // letter. They sort between nextplane$ and nextwc$ by their sixth character.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("nextu$", "Wire", string.Empty, "NEXT MOVE VARS", "Provides the next NCI Gcode 11 (U coordinate)."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("nextv$", "Wire", string.Empty, "NEXT MOVE VARS", "Provides the next NCI Gcode 11 (V coordinate)."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("nextw$", "Wire", string.Empty, "NEXT MOVE VARS", "Provides the next NCI Gcode 11 (W coordinate)."));
            // nextwc$, nextwt$ and nextwt_immd$ carry wire labels (WIRE NEXT MOVE VAR and WIRE
            // TAPER) instead of NEXT MOVE VARS, though they sit in the same name run.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("nextwc$", "Wire", string.Empty, "WIRE NEXT MOVE VAR", "Provides the next NCI Gcode wire corner."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("nextwt$", "Wire", string.Empty, "WIRE TAPER", "Provides the next NCI Gcode wire taper."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("nextwt_immd$", "Wire", string.Empty, "WIRE TAPER", "Provides the next NCI Gcode immediate wire taper."));
            // nextx$, nextxc$, nexty$, nextyc$, nextz$ and nextzc$ interleave point and arc-centre
            // entries. Each bare axis name precedes its 'c' variant by the '$'-first rule.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("nextx$", "Wire", string.Empty, "NEXT MOVE VARS", "Provides the next NCI Gcode X coordinate."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("nextxc$", "Wire", string.Empty, "NEXT MOVE VARS", "Provides the next NCI Gcode (X arc-center coordinate)."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("nexty$", "Wire", string.Empty, "NEXT MOVE VARS", "Provides the next NCI Gcode Y coordinate."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("nextyc$", "Wire", string.Empty, "NEXT MOVE VARS", "Provides the next NCI Gcode (Y arc-center coordinate)."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("nextz$", "Wire", string.Empty, "NEXT MOVE VARS", "Provides the next NCI Gcode Z coordinate."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("nextzc$", "Wire", string.Empty, "NEXT MOVE VARS", "Provides the next NCI Gcode (Z arc-center coordinate)."));
            // no$ pairs with yes$ under CONSTANTS. It precedes no_nc_out$, no_spc$ and no_updprv$
            // by the '$'-first rule, and those three precede nocore_fin$ because '_' ranks below
            // 'c'.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("no$", "Wire", string.Empty, "CONSTANTS", "False condition"));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("no_nc_out$", "Wire", string.Empty, "NC OUTPUT HELPER", "Inhibits NC output or forces NC output if inhibited by subprograms. "));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("no_spc$", "Wire", string.Empty, "NC OUTPUT", "Placing this on a command line prevents spaces from being padded to the next output variable. "));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("no_updprv$", "Wire", string.Empty, "NC OUTPUT HELPER", "Provides control over when or if the previous (prv_[var]$) value of a numeric variable updates on NC output. "));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("nocore_fin$", "Wire", string.Empty, "WIRE TOOLCHANGE/OPERATION DATA", "Flag to indicate that the current pass is the finish contour operation that was spawned from a no core operation."));
            // ntools$ closes the n names, since 't' ranks after 'o' at the second character.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("ntools$", "Wire", string.Empty, "TOOL DATA", "Number of tools used."));
            // offset$ uses TOOL COMPENSATION, while offset_mach$ and offset_total$ that follow use
            // WIRE TOOL COMPENSATION. offset$ comes first by the '$'-first rule.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("offset$", "Wire", string.Empty, "TOOL COMPENSATION", "Current Wire offset register number entered in Mastercam."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("offset_mach$", "Wire", string.Empty, "WIRE TOOL COMPENSATION", "The offset type in Mastercam Wire. This is read from the 20200 line when listrad$ is set to 2. "));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("offset_total$", "Wire", string.Empty, "WIRE TOOL COMPENSATION", "The calculated total wire offset amount in Mastercam Wire. This equals wire radius + overburn + stock-to-leave amount. This is read from the 20200 line when listrad$ is set to 2. "));
            // omitcrlf$ and omitseq$ use different labels, NC OUTPUT and SEQUENCE, despite the
            // shared "omit" start.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("omitcrlf$", "Wire", string.Empty, "NC OUTPUT", "Omits the carriage return/line feed at the end of each NC line."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("omitseq$", "Wire", string.Empty, "SEQUENCE", "Turns sequence number output on or off. Set in the control definition: NC Output page."));
            // op_gcode_chg$ and op_id$ precede opcode$ and operation_seq$ because '_' ranks below
            // letters after "op". Inside the pair, 'g' < 'i'.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("op_gcode_chg$", "Wire", string.Empty, "TOOLCHANGE/OPERATION DATA", "Helper variable used to set mode of opchng function."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("op_id$", "Wire", string.Empty, "TOOLCHANGE/OPERATION DATA", "Operation ID number."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("opcode$", "Wire", string.Empty, "TOOLCHANGE/OPERATION DATA", "Operation code: indicates the type of toolpath that generated the current NCI data."));
            // operation_seq$ alone uses SYNC among these names. tt_lturret$ and tt_spindle_no$
            // carry the same label later.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("operation_seq$", "Wire", string.Empty, "SYNC", "Operation sequence number set when the NCI 999 line is read."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("overburn$", "Wire", string.Empty, "WIRE TOOL COMPENSATION", "The overburn amount entered in Mastercam Wire."));
            // param_read$ shares PARAMETER with prmcode$, the six rd_ entries and x_mp_adv_func$.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("param_read$", "Wire", string.Empty, "PARAMETER", "Controls how toolpath parameters are passed."));
            // pass$ and pdo_type$ both use WIRE TOOLCHANGE/OPERATION DATA. pass$ precedes
            // pdo_type$ because 'a' < 'd' at the second character.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("pass$", "Wire", string.Empty, "WIRE TOOLCHANGE/OPERATION DATA", "Current wire pass number."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("pdo_type$", "Wire", string.Empty, "WIRE TOOLCHANGE/OPERATION DATA", "Flag to indicate the type of contour chained."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("pi$", "Wire", string.Empty, "CONSTANTS", "The value of pi to 16+ digits."));
            // plane$ has a tool-table counterpart tt_plane$ under INFO/TOOL TABLE, and a separate
            // ttplane$ entry with the same label.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("plane$", "Wire", string.Empty, "NC PLANE/VECTOR DATA", "Current cutting plane. This is the user plane assigned at output. 0 = XY plane (G17); 1 = YZ plane (G19); 2 = XZ plane (G18)"));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("plot_2d_uv$", "Wire", string.Empty, "WIRE NC OUTPUT HELPER", "Activates the UV display and/or routines to generate post calls that emulate 4-axis direct and taper NCI calls from 2D contour."));
            // post_version$ precedes posttype$ because '_' ranks below 't' after "post". The two
            // use different labels.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("post_version$", "Wire", string.Empty, "VERSION", "Post version tag information"));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("posttype$", "Wire", string.Empty, "TOOLCHANGE/OPERATION DATA", "Flag to indicate the product that generated the current toolpath. 1 = Mill/Router, 2 = Lathe (not used in Wire)."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("power$", "Wire", string.Empty, "WIRE TOOLCHANGE/OPERATION DATA", "Current power status."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("prmcode$", "Wire", string.Empty, "PARAMETER", "This is the Gcode used with the parameter reading routines."));
            // probe_active$ and probe_head$ share NC OUTPUT HELPER. They follow prmcode$ because
            // "pro" ranks after "prm".
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("probe_active$", "Wire", string.Empty, "NC OUTPUT HELPER", "Indicates if probing is active."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("probe_head$", "Wire", string.Empty, "NC OUTPUT HELPER", "Command variable: Creates probing header output."));
            // progname$ is the first of eleven entries labelled OBSOLETE: progname$, vtol$,
            // wdum3$, whatline$, whatno$, wox$, woy$, woz$, zx$, zy$ and zz$. Other entries whose
            // descriptions say obsolete keep their functional labels, so the label alone does not
            // mark all of them.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("progname$", "Wire", string.Empty, "OBSOLETE", "OBSOLETE: Command variable; outputs the NC file name as typed or uppercase. Use sprogname$ string instead."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("progno$", "Wire", string.Empty, "NC FILE/SUBPROGRAM", "Program number."));
            // pst_mode$, pst_return_mode$ and pst_rpd_fr$ sort by "m" < "re" < "rp". The first two
            // use VERSION and the third FEED DATA.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("pst_mode$", "Wire", string.Empty, "VERSION", "Holds the value that represents the method used in Mastercam to launch the post executable."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("pst_return_mode$", "Wire", string.Empty, "VERSION", "Set to 1 when a probe section is detected in the NCI file."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("pst_rpd_fr$", "Wire", string.Empty, "FEED DATA", "Rapid feed rate setting"));
            // ptfixx$ to ptfixz$ precede ptnearx$ to ptneary$ and ptnearz$ because 'f' < 'n'. Each
            // trio passes one shared description.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("ptfixx$", "Wire", string.Empty, "MATH HELPER", "Rotation point used with the rotate function rotp."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("ptfixy$", "Wire", string.Empty, "MATH HELPER", "Rotation point used with the rotate function rotp."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("ptfixz$", "Wire", string.Empty, "MATH HELPER", "Rotation point used with the rotate function rotp."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("ptnearx$", "Wire", string.Empty, "MATH HELPER", "Used by 2D intersection functions to select a point when two intersection points are found. Returns the point closest to this position."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("ptneary$", "Wire", string.Empty, "MATH HELPER", "Used by 2D intersection functions to select a point when two intersection points are found. Returns the point closest to this position."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("ptnearz$", "Wire", string.Empty, "MATH HELPER", "Used by 2D intersection functions to select a point when two intersection points are found. Returns the point closest to this position."));
            // qrtyp$ and qstep$ are the only q names, and 'r' < 's' sets their order.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("qrtyp$", "Wire", string.Empty, "WIRE AGIE", "Set options for wirepath coordinate output."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("qstep$", "Wire", string.Empty, "WIRE AGIE", "Status of an immediate taper change with 4-axis direct."));
            // rad2deg$ mirrors deg2rad$ under CONSTANTS. rad2deg$ precedes the rd_ names because
            // 'a' < 'd' at the second character.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("rad2deg$", "Wire", string.Empty, "CONSTANTS", "Value used to convert radians to degrees."));
            // The six rd_ entries run cd, mch_ent_no, md, params, prm_op_no, tlpathgrp. "mc"
            // precedes "md" because 'c' < 'd', and "pa" precedes "pr".
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("rd_cd$", "Wire", string.Empty, "PARAMETER", "Command variable: calls pmachineinfo$ to get control definition parameters."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("rd_mch_ent_no$", "Wire", string.Empty, "PARAMETER", "Helper variable for rd_md$; it determines which machine definition parameters are read."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("rd_md$", "Wire", string.Empty, "PARAMETER", "Command variable: calls pmachineinfo$ to get machine definition parameters."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("rd_params$", "Wire", string.Empty, "PARAMETER", "Command variable: calls pparameter$ to get operation parameters from any postblock."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("rd_prm_op_no$", "Wire", string.Empty, "PARAMETER", "Helper variable for rd_params$; this is the op_id$ of the operation whose parameters are to be read."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("rd_tlpathgrp$", "Wire", string.Empty, "PARAMETER", "Command variable: calls pmachineinfo$ to get machine group parameters."));
            // This is the longest description in the list. Nothing here limits description length,
            // so any display of these items receives the full text.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("redo_proc$", "Wire", string.Empty, "LOOP CONTROL", "The command variable redo_proc$ allows exiting the current postline and all subsequent processing on the current NCI line. The posting process is then restarted on the NCI line that the redo_proc$ exited on. The purpose of this command variable is to enter an internal MP procedure and then abort the process in order to restart it with a different condition. Be sure to read and understand the documenation related to this variable before you attempt to use it."));
            // reg1$ to reg10$ follow the two-digit text order: reg1$, reg10$, then reg2$ to reg9$.
            // All ten share one description under WIRE REGISTER.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("reg1$", "Wire", string.Empty, "WIRE REGISTER", "Current register entry for technology settings."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("reg10$", "Wire", string.Empty, "WIRE REGISTER", "Current register entry for technology settings."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("reg2$", "Wire", string.Empty, "WIRE REGISTER", "Current register entry for technology settings."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("reg3$", "Wire", string.Empty, "WIRE REGISTER", "Current register entry for technology settings."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("reg4$", "Wire", string.Empty, "WIRE REGISTER", "Current register entry for technology settings."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("reg5$", "Wire", string.Empty, "WIRE REGISTER", "Current register entry for technology settings."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("reg6$", "Wire", string.Empty, "WIRE REGISTER", "Current register entry for technology settings."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("reg7$", "Wire", string.Empty, "WIRE REGISTER", "Current register entry for technology settings."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("reg8$", "Wire", string.Empty, "WIRE REGISTER", "Current register entry for technology settings."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("reg9$", "Wire", string.Empty, "WIRE REGISTER", "Current register entry for technology settings."));
            // rotaxtyp$ is the variable named in the matm and vtool descriptions. Each of those
            // entries stores only its own text and holds no link to this one.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("rotaxtyp$", "Wire", string.Empty, "ROTARY CONVERSION VARS", "Sets the rotary axis procedure to be used by MP. Determines the 4/5 axis type and the base toolplane rotation method. Normal values are -3 to +5; other values are supported."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("round_opt$", "Wire", string.Empty, "TOLERANCE", "License-plate' value whose digits configure how values are rounded during MP processing."));
            // rpd_hght$ precedes rpd_typ_v7$ because 'h' < 't'. The labels differ: WIRE REFERENCE
            // LINEAR COORD and NC OUTPUT HELPER.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("rpd_hght$", "Wire", string.Empty, "WIRE REFERENCE LINEAR COORD", "Wire upper head rapid height."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("rpd_typ_v7$", "Wire", string.Empty, "NC OUTPUT HELPER", "Enables the conversion of NCI data and post executable routine variations to emulate Version 7 posting."));
            // sa$ opens the s names by the '$'-first rule and pairs with ea$ and sweep$ under ARC
            // DATA.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("sa$", "Wire", string.Empty, "ARC DATA", "Start angle (in degrees) of the current arc."));
            // scalex$, scaley$ and scalez$ pass similar but not identical descriptions, each
            // listing the variables that axis scales. All three use OTHER HELPER.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("scalex$", "Wire", string.Empty, "OTHER HELPER", "Scaling factors for x$. The scaling factors are also applied to xnci$, i$,  xr$, xh$, arcrad$, u$, wx$, threadx$, and startx$ where applicable."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("scaley$", "Wire", string.Empty, "OTHER HELPER", "Scaling factors for  y$. The scaling factors are also applied toynci$, j$,  yr$, yh$, arcrad$, v$, wy$, thready$, and starty$, where applicable."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("scalez$", "Wire", string.Empty, "OTHER HELPER", "Scaling factors for z$. The scaling factors are also applied to  znci$, k$,  zr$,  zh$, arcrad$,  w$,  wz$,  threadz$, and startz$ where applicable."));
            // section_opt$ precedes the five section_size_ entries because 'o' < 's'. Those five
            // keep the aux < ext < lcc < nc < sub order.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("section_opt$", "Wire", string.Empty, "SUBFILES", "NC section processing license-plate value whose digits configure how sectioning processes."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("section_size_aux$", "Wire", string.Empty, "SUBFILES", "NC section processing line or character count for section trigger with program file (.AUX)."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("section_size_ext$", "Wire", string.Empty, "SUBFILES", "NC section processing line or character count for section trigger with program file (.EXT)."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("section_size_lcc$", "Wire", string.Empty, "SUBFILES", "NC section processing line or character count for section trigger with program file (.LCC)."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("section_size_nc$", "Wire", string.Empty, "SUBFILES", "NC section processing line or character count for section trigger with NC file (.NC)"));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("section_size_sub$", "Wire", string.Empty, "SUBFILES", "NC section processing line or character count for section trigger with program file (.SUB)."));
            // seqinc$, seqmax$ and seqno$ run "i" < "m" < "n" and share SEQUENCE. They follow the
            // section names because "seq" ranks after "sec".
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("seqinc$", "Wire", string.Empty, "SEQUENCE", "Sequence number increment. Set in the control definition: NC Output page."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("seqmax$", "Wire", string.Empty, "SEQUENCE", "Sets the maximum sequence number allowed by the post processor. Set in the control definition: NC Output page."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("seqno$", "Wire", string.Empty, "SEQUENCE", "Starting sequence number. Set in the control definition: NC Output page."));
            // sim_eval$, sim_no$ and sim_type$ run "e" < "n" < "t" under OTHER HELPER.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("sim_eval$", "Wire", string.Empty, "OTHER HELPER", "Indicates whether the active license is for evaluation. The value is 1 (one) if it is an evaluation license, and 0 (zero) for a retail license."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("sim_no$", "Wire", string.Empty, "OTHER HELPER", "Holds the SIM (HASP) serial number."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("sim_type$", "Wire", string.Empty, "OTHER HELPER", "Holds the SIM (HASP) user type.$"));
            // skimpass$, skipmotest$ and skp_lead_flgs$ order by "skim" < "skip" < "skp". Their
            // three labels all differ.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("skimpass$", "Wire", string.Empty, "WIRE TOOLCHANGE/OPERATION DATA", "Skim cut setting for multiple contour passes."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("skipmotest$", "Wire", string.Empty, "LINEAR BREAK SETTING", "Controls the postblock call of a linear move that contains the same coordinate data as the previous motion. "));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("skp_lead_flgs$", "Wire", string.Empty, "NC OUTPUT HELPER", "Set to 0 to use contour flag information. Modern posts should set this to 0; set to 1 only to maintain compatibility with pre-V9 posts."));
            // so$, spaces$, ss_underflow$ and st_str_ix$ run in second-character order o < p < s <
            // t. st_str_ix$ then precedes startx$ because '_' ranks below 'a'.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("so$", "Wire", string.Empty, "ARC DATA", "Start octant of the current arc."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("spaces$", "Wire", string.Empty, "NC OUTPUT", "The number of spaces inserted before an output variable prefix."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("ss_underflow$", "Wire", string.Empty, "MATH HELPER", "Allows the string select variable to be a value less than zero."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("st_str_ix$", "Wire", string.Empty, "STRING HELPER", "Holds the starting match index in a string variable for the string functions strstr$ and scan$."));
            // startx$, starty$ and startz$ share WIRE REFERENCE LINEAR COORD. The scalex$ to
            // scalez$ descriptions name them.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("startx$", "Wire", string.Empty, "WIRE REFERENCE LINEAR COORD", "X start position of the wirepath."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("starty$", "Wire", string.Empty, "WIRE REFERENCE LINEAR COORD", "Y start position of the wirepath."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("startz$", "Wire", string.Empty, "WIRE REFERENCE LINEAR COORD", "Z start position of the wirepath."));
            // Seven stck_ entries under STOCK run crnr, ht, thck, wdth, x, y, z by name. This
            // places the three origin coordinates after the size entries.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("stck_crnr$", "Wire", string.Empty, "STOCK", "Stock origin corner."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("stck_ht$", "Wire", string.Empty, "STOCK", "Stock X component (width)."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("stck_thck$", "Wire", string.Empty, "STOCK", "Stock Z component (thickness)."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("stck_wdth$", "Wire", string.Empty, "STOCK", "Stock Y component (height)."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("stck_x$", "Wire", string.Empty, "STOCK", "Position of the stock origin."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("stck_y$", "Wire", string.Empty, "STOCK", "Position of the stock origin."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("stck_z$", "Wire", string.Empty, "STOCK", "Position of the stock origin."));
            // stock_leave$ follows the stck_ run because "stc" ranks below "sto". It uses WIRE
            // TOOL COMPENSATION rather than STOCK.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("stock_leave$", "Wire", string.Empty, "WIRE TOOL COMPENSATION", "This is the stock to leave amount entered in Mastercam Wire. This is read from the NCI 20200 line when listrad$ is set to 2."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("strtool_v7$", "Wire", string.Empty, "NC OUTPUT HELPER", "Controls how and where the tool name string is read."));
            // sub_level$, sub_prg_no$, sub_rd_level$ and sub_seq_typ$ precede subfile$, subno$,
            // subout$, subprg$ and subtyp$ because '_' ranks below letters after "sub".
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("sub_level$", "Wire", string.Empty, "NC FILE/SUBPROGRAM", "Enables automatic subprograms. "));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("sub_prg_no$", "Wire", string.Empty, "NC FILE/SUBPROGRAM", "Non-transform subprogram number."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("sub_rd_level$", "Wire", string.Empty, "NC FILE/SUBPROGRAM", "Current internal subprogram nested level"));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("sub_seq_typ$", "Wire", string.Empty, "NC FILE/SUBPROGRAM", "Subprogram sequence number control"));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("subfile$", "Wire", string.Empty, "NC FILE/SUBPROGRAM", "Controls use/creation of nested subprogram files."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("subno$", "Wire", string.Empty, "NC FILE/SUBPROGRAM", "Subprogram number"));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("subout$", "Wire", string.Empty, "NC FILE/SUBPROGRAM", "Determines which output file is to be written. "));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("subprg$", "Wire", string.Empty, "SUB FILES", "Controls the use/creation of alternate program file (SUB)."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("subtyp$", "Wire", string.Empty, "NC FILE/SUBPROGRAM", "Specifies the subprogram type."));
            // surrogate$ and sweep$ close the s names, since "su" < "sw".
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("surrogate$", "Wire", string.Empty, "NC OUTPUT HELPER", "Skips reading the NCI file."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("sweep$", "Wire", string.Empty, "ARC DATA", "Sweep angle in degrees of the current arc, measured from the start angle to the end angle in the direction of motion."));
            // t$ opens the t names. The three t_orgin_ and nine t_wcs_m entries follow ('_' next),
            // then t1$ and t2$ (digits), then tabcut$ (letters), showing the full ordering rule in
            // one stretch.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("t$", "Wire", string.Empty, "TOOL DATA", "Tool number"));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("t_orgin_x$", "Wire", string.Empty, "MC PLANE/WORK OFFSET", "Work Coordinate System (WCS) X origin."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("t_orgin_y$", "Wire", string.Empty, "MC PLANE/WORK OFFSET", "Work Coordinate System (WCS) Y origin."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("t_orgin_z$", "Wire", string.Empty, "MC PLANE/WORK OFFSET", "Work Coordinate System (WCS) Z origin."));
            // t_wcs_m1$ to t_wcs_m9$ follow t_orgin_z$ because 'w' ranks after 'o'. They form
            // another nine-entry MATRIX DATA series with one shared description.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("t_wcs_m1$", "Wire", string.Empty, "MATRIX DATA", "Work Coordinate System matrix."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("t_wcs_m2$", "Wire", string.Empty, "MATRIX DATA", "Work Coordinate System matrix."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("t_wcs_m3$", "Wire", string.Empty, "MATRIX DATA", "Work Coordinate System matrix."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("t_wcs_m4$", "Wire", string.Empty, "MATRIX DATA", "Work Coordinate System matrix."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("t_wcs_m5$", "Wire", string.Empty, "MATRIX DATA", "Work Coordinate System matrix."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("t_wcs_m6$", "Wire", string.Empty, "MATRIX DATA", "Work Coordinate System matrix."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("t_wcs_m7$", "Wire", string.Empty, "MATRIX DATA", "Work Coordinate System matrix."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("t_wcs_m8$", "Wire", string.Empty, "MATRIX DATA", "Work Coordinate System matrix."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("t_wcs_m9$", "Wire", string.Empty, "MATRIX DATA", "Work Coordinate System matrix."));
            // t1$ and t2$ pass one identical description under MATH HELPER.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("t1$", "Wire", string.Empty, "MATH HELPER", "Relative position of intersections for 2D intersection postline functions. t1$ provides the position along the first intersecting element; t2$ provides the position along the second."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("t2$", "Wire", string.Empty, "MATH HELPER", "Relative position of intersections for 2D intersection postline functions. t1$ provides the position along the first intersecting element; t2$ provides the position along the second."));
            // tabcut$, tank$, tcr$ and td_ct_flg$ run "tab" < "tan" < "tc" < "td". tcr$ alone
            // among them uses TOOLCHANGE/OPERATION DATA without the WIRE prefix.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("tabcut$", "Wire", string.Empty, "WIRE TOOLCHANGE/OPERATION DATA", "Tab cut type for the current wirepath."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("tank$", "Wire", string.Empty, "WIRE TOOLCHANGE/OPERATION DATA", "Tank fill/empty flag."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("tcr$", "Wire", string.Empty, "TOOLCHANGE/OPERATION DATA", "Tool corner radius."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("td_ct_flg$", "Wire", string.Empty, "WIRE TOOLCHANGE/OPERATION DATA", "OBSOLETE. Thread/cut flag; output on 1015 line. "));
            // thrd_cut$ precedes threadx$ to threadz$ because "thrd" ranks below "thre". The trio
            // uses WIRE REFERENCE LINEAR COORD while thrd_cut$ uses WIRE TOOLCHANGE/OPERATION
            // DATA.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("thrd_cut$", "Wire", string.Empty, "WIRE TOOLCHANGE/OPERATION DATA", "Current wire status."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("threadx$", "Wire", string.Empty, "WIRE REFERENCE LINEAR COORD", "Wire thread X (rapid) position in the wirepath."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("thready$", "Wire", string.Empty, "WIRE REFERENCE LINEAR COORD", "Wire thread Y (rapid) position in the wirepath."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("threadz$", "Wire", string.Empty, "WIRE REFERENCE LINEAR COORD", "Wire thread Z (rapid) position in the wirepath."));
            // time$ precedes timeout$ by the '$'-first rule. Both use TIME/DATE.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("time$", "Wire", string.Empty, "TIME/DATE", "System time. Affected by format"));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("timeout$", "Wire", string.Empty, "TIME/DATE", "If the post has been encrypted with an expiration date, the number of days until it expires. -1 indicates no expiration date."));
            // tlchng_aft$, tldia$, tlngno$, tloffno$, tlplnno$ and tlrad$ run c < d < n < o < p <
            // r after "tl". They carry four different labels among them.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("tlchng_aft$", "Wire", string.Empty, "TOOL HELPER", "Allows MP to look two lines ahead of the tool change to discover the first rapid move. This is almost always set to 1 in modern posts. "));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("tldia$", "Wire", string.Empty, "TOOLCHANGE/OPERATION DATA", "Tool diameter (in Wire, this is the wire diameter)."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("tlngno$", "Wire", string.Empty, "TOOL COMPENSATION", "Tool length offset number entered in Mastercam."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("tloffno$", "Wire", string.Empty, "TOOL COMPENSATION", "Tool diameter offset number set in Mastercam."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("tlplnno$", "Wire", string.Empty, "MC PLANE/WORK OFFSET", "Database number of the current operation's tool plane."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("tlrad$", "Wire", string.Empty, "TOOLCHANGE/OPERATION DATA", "Tool radius (in Wire, this is the wire radius)"));
            // tofs$ precedes the tool names because 'f' < 'o' at the third character.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("tofs$", "Wire", string.Empty, "WIRE TOOL COMPENSATION", "Return the number of the taper offset list matching the actual taper value."));
            // tool_op$, tool_typ$ and tool_zero$ precede tooltable$ and tooltable_active$ because
            // '_' ranks below 't' after "tool".
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("tool_op$", "Wire", string.Empty, "TOOLCHANGE/OPERATION DATA", "Specific toolpath operation code"));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("tool_typ$", "Wire", string.Empty, "TOOLCHANGE/OPERATION DATA", "Tool type number"));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("tool_zero$", "Wire", string.Empty, "TOOL HELPER", "Enables calling the Tool Zero-type postblocks: psof0$, peof0$, lsof0$, leof0$, msof0$, meof0.$"));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("tooltable$", "Wire", string.Empty, "INFO/TOOL TABLE", "Enables calls to the pwrtt$ and pwrttparam$ postblocks for tooltable processing. "));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("tooltable_active$", "Wire", string.Empty, "INFO/TOOL TABLE", "Flag to let the post know when MP is in the NCI readloop for tooltable processing."));
            // tox$, toy$ and toz$ share MC PLANE/WORK OFFSET with corgx$ to corgz$, t_orgin_x$ to
            // t_orgin_z$, cplnno$, tlplnno$ and workofs$.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("tox$", "Wire", string.Empty, "MC PLANE/WORK OFFSET", "X coordinate of the tool plane origin."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("toy$", "Wire", string.Empty, "MC PLANE/WORK OFFSET", "Y coordinate of the tool plane origin."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("toz$", "Wire", string.Empty, "MC PLANE/WORK OFFSET", "Z coordinate of the tool plane origin."));
            // tplanemode$ shares WORK OFFSET SETTING with workcoord$.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("tplanemode$", "Wire", string.Empty, "WORK OFFSET SETTING", "Use this option to tell Mastercam which Tplanes to include when automatically generating work offset numbers. You can choose to assign work offsets to all Tplanes or just those which are being transformed. This is set in the control definition on the Work system page."));
            // trans_mi1$ to trans_mi10$ follow the two-digit text order, trans_mi1$, trans_mi10$,
            // then 2 to 9, all with one description.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("trans_mi1$", "Wire", string.Empty, "MISC INT/REAL", "One of the 10 misc ints for transform operations. "));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("trans_mi10$", "Wire", string.Empty, "MISC INT/REAL", "One of the 10 misc ints for transform operations. "));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("trans_mi2$", "Wire", string.Empty, "MISC INT/REAL", "One of the 10 misc ints for transform operations. "));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("trans_mi3$", "Wire", string.Empty, "MISC INT/REAL", "One of the 10 misc ints for transform operations. "));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("trans_mi4$", "Wire", string.Empty, "MISC INT/REAL", "One of the 10 misc ints for transform operations. "));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("trans_mi5$", "Wire", string.Empty, "MISC INT/REAL", "One of the 10 misc ints for transform operations. "));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("trans_mi6$", "Wire", string.Empty, "MISC INT/REAL", "One of the 10 misc ints for transform operations. "));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("trans_mi7$", "Wire", string.Empty, "MISC INT/REAL", "One of the 10 misc ints for transform operations. "));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("trans_mi8$", "Wire", string.Empty, "MISC INT/REAL", "One of the 10 misc ints for transform operations. "));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("trans_mi9$", "Wire", string.Empty, "MISC INT/REAL", "One of the 10 misc ints for transform operations. "));
            // trans_mr1$ to trans_mr10$ repeat the same order and follow the trans_mi run because
            // 'i' < 'r'.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("trans_mr1$", "Wire", string.Empty, "MISC INT/REAL", "One of the 10 misc reals for transform operations. "));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("trans_mr10$", "Wire", string.Empty, "MISC INT/REAL", "One of the 10 misc reals for transform operations. "));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("trans_mr2$", "Wire", string.Empty, "MISC INT/REAL", "One of the 10 misc reals for transform operations. "));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("trans_mr3$", "Wire", string.Empty, "MISC INT/REAL", "One of the 10 misc reals for transform operations. "));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("trans_mr4$", "Wire", string.Empty, "MISC INT/REAL", "One of the 10 misc reals for transform operations. "));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("trans_mr5$", "Wire", string.Empty, "MISC INT/REAL", "One of the 10 misc reals for transform operations. "));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("trans_mr6$", "Wire", string.Empty, "MISC INT/REAL", "One of the 10 misc reals for transform operations. "));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("trans_mr7$", "Wire", string.Empty, "MISC INT/REAL", "One of the 10 misc reals for transform operations. "));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("trans_mr8$", "Wire", string.Empty, "MISC INT/REAL", "One of the 10 misc reals for transform operations. "));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("trans_mr9$", "Wire", string.Empty, "MISC INT/REAL", "One of the 10 misc reals for transform operations. "));
            // transchr$ follows the trans_ runs because '_' ranks below 'c'. trflat$ follows
            // because "tra" ranks below "trf".
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("transchr$", "Wire", string.Empty, "NC OUTPUT", "Enables ASCII character translation."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("trflat$", "Wire", string.Empty, "TOOLCHANGE/OPERATION DATA", "Size of the tool flat on the end of the cutter. Calculated as (tlrad$ - tcr$)"));
            // trimplane1$ and trimplane2$ share WIRE NC PLANE/VECTOR DATA. trunc_mtol$ uses
            // TOLERANCE and follows because "tri" ranks below "tru".
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("trimplane1$", "Wire", string.Empty, "WIRE NC PLANE/VECTOR DATA", "4-axis XY trimming plane height."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("trimplane2$", "Wire", string.Empty, "WIRE NC PLANE/VECTOR DATA", "4-axis UV trimming plane height."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("trunc_mtol$", "Wire", string.Empty, "TOLERANCE", "Specify to truncate internal NCI data."));
            // Thirty-seven tt_ entries run from here through tt_xform_op_id$. Most use INFO/TOOL
            // TABLE, but tt_cc_pos$, tt_fr_pos$ and tt_ipr_actv$ use TOOL COMPENSATION, and
            // tt_lturret$ and tt_spindle_no$ use SYNC. In order, tt_axis_subs$ precedes its _dia$
            // and _dir$ variants, which precede tt_axiscombo$.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("tt_axis_subs$", "Wire", string.Empty, "INFO/TOOL TABLE", "Axis substitution flag from opinfo/opchng functions."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("tt_axis_subs_dia$", "Wire", string.Empty, "INFO/TOOL TABLE", "Axis substitution diameter from opinfo/opchng functions."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("tt_axis_subs_dir$", "Wire", string.Empty, "INFO/TOOL TABLE", "Axis substitution direction from opinfo/opchng functions."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("tt_axiscombo$", "Wire", string.Empty, "INFO/TOOL TABLE", "Axis combination ID from opinfo/opchng functions."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("tt_cc_pos$", "Wire", string.Empty, "TOOL COMPENSATION", "Modal cutter compensation variable from opinfo or opchng functions."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("tt_count$", "Wire", string.Empty, "INFO/TOOL TABLE", "Number of tools from opinfo/opchng functions."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("tt_css_actv$", "Wire", string.Empty, "INFO/TOOL TABLE", "Constant surface speed flag from opinfo/opchng functions."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("tt_diameter$", "Wire", string.Empty, "INFO/TOOL TABLE", "Tool diameter."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("tt_drlcycle$", "Wire", string.Empty, "INFO/TOOL TABLE", "Drill cycle from opinfo/opchng functions."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("tt_force_tlchg$", "Wire", string.Empty, "INFO/TOOL TABLE", "Status of the 'Force tool change' option returned by opinfo/opchng functions."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("tt_fr_pos$", "Wire", string.Empty, "TOOL COMPENSATION", "Positive feed rate from opinfo or opchng functions."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("tt_gcode$", "Wire", string.Empty, "INFO/TOOL TABLE", "NCI Gcode value from opinfo/opchng functions."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("tt_ipr_actv$", "Wire", string.Empty, "TOOL COMPENSATION", "Feed rate units (per revolution or per minute) from opinfo or opchng functions."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("tt_lturret$", "Wire", string.Empty, "SYNC", "Lathe turret ID from opinfo/opchng functions."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("tt_nesting_op_id$", "Wire", string.Empty, "INFO/TOOL TABLE", "Operation ID of the immediate parent nesting operation returned by opinfo/opchng functions."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("tt_offset$", "Wire", string.Empty, "INFO/TOOL TABLE", "Wire offset register number from opinfo/opchng functions."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("tt_op_id$", "Wire", string.Empty, "INFO/TOOL TABLE", "Operation ID from opinfo/opchng functions."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("tt_plane$", "Wire", string.Empty, "INFO/TOOL TABLE", "Current cutting plane from opinfo/opchng functions."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("tt_posttype$", "Wire", string.Empty, "INFO/TOOL TABLE", "Flag to indicate the product that generated the current toolpath, from opinfo/opchng functions."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("tt_progno$", "Wire", string.Empty, "INFO/TOOL TABLE", "Program number from opinfo/opchng functions."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("tt_rot_axis$", "Wire", string.Empty, "INFO/TOOL TABLE", "Rotary axis from opinfo/opchng functions."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("tt_rot_conv$", "Wire", string.Empty, "INFO/TOOL TABLE", "Type of rotary motion, from opinfo/opchng functions."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("tt_rotary_axis$", "Wire", string.Empty, "INFO/TOOL TABLE", "Rotary axis orientation in terms of the current tool plane.\u00A0"));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("tt_rotary_type$", "Wire", string.Empty, "INFO/TOOL TABLE", "The type of rotary selection made in the\u00A0“Rotary Axis”\u00A0dialog box."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("tt_speed$", "Wire", string.Empty, "INFO/TOOL TABLE", "Spindle speed from opinfo/opchng functions."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("tt_spindle_no$", "Wire", string.Empty, "SYNC", "Spindle ID from opinfo/opchng functions."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("tt_spndl_dir$", "Wire", string.Empty, "INFO/TOOL TABLE", "Spindle direction from opinfo/opchng functions."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("tt_state$", "Wire", string.Empty, "INFO/TOOL TABLE", "Tool state from opinfo/opchng functions."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("tt_status$", "Wire", string.Empty, "INFO/TOOL TABLE", "Helper variable to indicate success or failure of tool table call."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("tt_stream$", "Wire", string.Empty, "INFO/TOOL TABLE", "Stream ID from opinfo/opchng functions."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("tt_tlngno$", "Wire", string.Empty, "INFO/TOOL TABLE", "Tool length offset number from opinfo/opchng functions."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("tt_tool$", "Wire", string.Empty, "INFO/TOOL TABLE", "Tool number from opinfo/opchng functions."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("tt_tool_op$", "Wire", string.Empty, "INFO/TOOL TABLE", "Specific toolpath operation code from opinfo/opchng functions."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("tt_tool_station$", "Wire", string.Empty, "INFO/TOOL TABLE", "Tool station number from opinfo/opchng functions."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("tt_tool_typ$", "Wire", string.Empty, "INFO/TOOL TABLE", "Tool type number."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("tt_workoffs$", "Wire", string.Empty, "INFO/TOOL TABLE", "Work offset number from opinfo/opchng functions."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("tt_xform_op_id$", "Wire", string.Empty, "INFO/TOOL TABLE", "Operation ID of the immediate parent transform operation returned by opinfo/opchng functions."));
            // ttblend$ and ttplane$ follow every tt_ name because '_' ranks below letters.
            // ttblend$ uses TOOL DATA while ttplane$ keeps INFO/TOOL TABLE.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("ttblend$", "Wire", string.Empty, "TOOL DATA", "Flag to indicate that the end of the tool table has been reached."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("ttplane$", "Wire", string.Empty, "INFO/TOOL TABLE", "Plane (XY, XZ, or YZ) of NCI motion between tool changes. "));
            // u$, v$ and w$ use VECTOR COORD with descriptions that differ only in the named axis.
            // Name order places each in its own letter's section.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("u$", "Wire", string.Empty, "VECTOR COORD", "Absolute endpoint (X coordinate) of the tool axis vector away from surface (5-axis operations; only with NCI Gcode 11 data)."));
            // uninhibit_eof_probe$ precedes uninhibit_probe$ because 'e' < 'p' after "uninhibit_".
            // Both share NC OUTPUT HELPER with inhibit_probe$.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("uninhibit_eof_probe$", "Wire", string.Empty, "NC OUTPUT HELPER", "Command variable: resume Renishaw probing output with eof housekeeping."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("uninhibit_probe$", "Wire", string.Empty, "NC OUTPUT HELPER", "Command variable: suspend Renishaw probing output."));
            // up_st_mode$ precedes up_st_vecx$ to up_st_vecz$ because 'm' < 'v'. The mode entry
            // uses WIRE TOOLCHANGE/OPERATION DATA and the three vector entries WIRE REFERENCE
            // LINEAR COORD.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("up_st_mode$", "Wire", string.Empty, "WIRE TOOLCHANGE/OPERATION DATA", "Optional tapered wire thread and wire cut position. Defines which of the points to apply the taper to."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("up_st_vecx$", "Wire", string.Empty, "WIRE REFERENCE LINEAR COORD", "Optional tapered wire thread and wire cut position. This position is an incremental distance from the 2D contour positions for wire thread and wire cut in the wirepath. It applies to both points."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("up_st_vecy$", "Wire", string.Empty, "WIRE REFERENCE LINEAR COORD", "Optional tapered wire thread and wire cut position. This position is an incremental distance from the 2D contour positions for wire thread and wire cut in the wirepath. It applies to both points."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("up_st_vecz$", "Wire", string.Empty, "WIRE REFERENCE LINEAR COORD", "Optional tapered wire thread and wire cut position. This position is an incremental distance from the 2D contour positions for wire thread and wire cut in the wirepath. It applies to both points."));
            // use_2d_uv$, use_alt_eob$ and use_dec_seq$ order as '2' < 'a' < 'd', since digits
            // rank below letters. uvflag$ and uvheight$ follow because "us" ranks below "uv".
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("use_2d_uv$", "Wire", string.Empty, "WIRE NC OUTPUT HELPER", "Activates the conversion routine that produces 4-axis direct and taper positions from the 2D contour. "));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("use_alt_eob$", "Wire", string.Empty, "NC OUTPUT", "Indicates whether the 'Alternate EOB characters' option is selected in the control definition NC Output page."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("use_dec_seq$", "Wire", string.Empty, "SEQUENCE", "Indicates whether the decimal sequence numbers option is selected. Set in the control definition: NC Output page."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("uvflag$", "Wire", string.Empty, "WIRE CONTOUR FLAGS", "Indicates whether a wirepath is in the XY (Gcode 0-3) or XY-UV plane (Gcode 20-23 and 30-33 for 4-axis Direct)."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("uvheight$", "Wire", string.Empty, "WIRE NC PLANE/VECTOR DATA", "UV height value entered in Mastercam."));
            // v$ opens the v names. vers_no$, vert_tol$, vtol$ and vtoolx$ to vtoolz$ follow in
            // second-character order, and vers precedes vert because 's' < 't'.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("v$", "Wire", string.Empty, "VECTOR COORD", "Absolute endpoint (Y coordinate) of the tool axis vector away from surface (5-axis operations; only with NCI Gcode 11 data)."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("vers_no$", "Wire", string.Empty, "VERSION", "Mastercam major version number"));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("vert_tol$", "Wire", string.Empty, "TOLERANCE", "Tolerance applied to the tool vector in 5-axis toolpaths to determine if the vector is to be considered vertical."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("vtol$", "Wire", string.Empty, "OBSOLETE", "OBSOLETE: General tolerance; obsolete since MP v9.16."));
            // vtoolx$, vtooly$ and vtoolz$ pass one identical description under TOOL VECTOR.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("vtoolx$", "Wire", string.Empty, "TOOL VECTOR", "A unit vector representing the tool axis calculated with 5-axis toolpaths and from the tool plane matrix when rotaxtyp$ is greater or equal to 2."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("vtooly$", "Wire", string.Empty, "TOOL VECTOR", "A unit vector representing the tool axis calculated with 5-axis toolpaths and from the tool plane matrix when rotaxtyp$ is greater or equal to 2."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("vtoolz$", "Wire", string.Empty, "TOOL VECTOR", "A unit vector representing the tool axis calculated with 5-axis toolpaths and from the tool plane matrix when rotaxtyp$ is greater or equal to 2."));
            // w$ opens the w names. The four warc_ entries follow, with "warc_co" < "warc_ct" <
            // "warc_rad$" < "warc_radius$", since '$' ends the shorter radius name first.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("w$", "Wire", string.Empty, "VECTOR COORD", "Absolute endpoint (Z coordinate) of the tool axis vector away from surface (5-axis operations; only with NCI Gcode 11 data)."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("warc_cortyp$", "Wire", string.Empty, "WIRE CORNER", "Wire arc corner type."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("warc_ctyp$", "Wire", string.Empty, "WIRE CORNER", "Arc geometry type (Wire)."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("warc_rad$", "Wire", string.Empty, "WIRE ARC DATA", "Radius for upper wire (UV) arc geometry and arc corner type options other, fixed, and fishtail."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("warc_radius$", "Wire", string.Empty, "WIRE CORNER", "Arc radius for wire NCI 32/33 moves."));
            // water$ follows the warc names because 't' ranks after 'r' at the third character.
            // brk_water$ near the top mirrors it.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("water$", "Wire", string.Empty, "WIRE TOOLCHANGE/OPERATION DATA", "Current water (flushing) status."));
            // wc$, wc_rad$, wcc$, wcor$, wcor_rad$ and the wcor_rad_2$ to wcor_rad_4$ run show the
            // tie-breaks again: '$', then '_', then letters. wcc$ uses WIRE TOOL COMPENSATION
            // while its neighbours use WIRE CORNER.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("wc$", "Wire", string.Empty, "WIRE CORNER", "Corner type of the current position in the wirepath."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("wc_rad$", "Wire", string.Empty, "WIRE CORNER", "Radius for other, fixed, and fishtail corner options when geometry is intersecting (Wire)."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("wcc$", "Wire", string.Empty, "WIRE TOOL COMPENSATION", "Cutter compensation for 4-axis direct (UV) upper wirepaths."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("wcor$", "Wire", string.Empty, "WIRE CORNER", "Corner type for 4-axis direct (UV) upper wirepaths."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("wcor_rad$", "Wire", string.Empty, "WIRE CORNER", "Wire corner radius."));
            // wcor_rad_2$ to wcor_rad_4$ are one of the seven WIRE DIRECT CONVERSION triples and
            // pass one shared description.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("wcor_rad_2$", "Wire", string.Empty, "WIRE DIRECT CONVERSION", "The upper corner radius results of the conversion are stored in these variables."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("wcor_rad_3$", "Wire", string.Empty, "WIRE DIRECT CONVERSION", "The upper corner radius results of the conversion are stored in these variables."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("wcor_rad_4$", "Wire", string.Empty, "WIRE DIRECT CONVERSION", "The upper corner radius results of the conversion are stored in these variables."));
            // wdum3$ and whatline$ and whatno$ use the OBSOLETE label, while wfr$ and
            // wfull_arc_flg$ between them keep wire labels. Order runs "wd" < "wf" < "wh".
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("wdum3$", "Wire", string.Empty, "OBSOLETE", "[not currently used]"));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("wfr$", "Wire", string.Empty, "WIRE FEED DATA", "Feed rate setting of 4-axis direct (UV) upper wirepaths."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("wfull_arc_flg$", "Wire", string.Empty, "WIRE ARC DATA", "Flags if current arc in the UV plane is a full circle (360 deg. sweep) in a single NC block."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("whatline$", "Wire", string.Empty, "OBSOLETE", "OBSOLETE: internal motion counter. Do not use this in any current post."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("whatno$", "Wire", string.Empty, "OBSOLETE", "OBSOLETE: Mastercam X4 and later automatically initializes this to yes$ (1), and it does not need to be in your post."));
            // wire$, wire2d$, wiredirect$ and wiretaper$ show '$' before digits before letters.
            // wire2d$ precedes wiredirect$ because '2' ranks below 'd'.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("wire$", "Wire", string.Empty, "WIRE TOOLCHANGE/OPERATION DATA", "Wire status."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("wire2d$", "Wire", string.Empty, "WIRE NC OUTPUT HELPER", "Flags the presence of find contour or pocket (no core) wirepaths in the NCI data."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("wiredirect$", "Wire", string.Empty, "WIRE NC OUTPUT HELPER", "Flags the presence of 4-axis direct wirepaths in the NCI data."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("wiretaper$", "Wire", string.Empty, "WIRE NC OUTPUT HELPER", "Flags the presence of 4-axis taper wirepaths in the NCI data."));
            // workcoord$ precedes workofs$ because 'c' < 'o'. wox$, woy$ and woz$ follow because
            // "wor" ranks below "wox", and these three pass one identical description under
            // OBSOLETE.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("workcoord$", "Wire", string.Empty, "WORK OFFSET SETTING", "Contains the value of the 'Work coordinate selection' setting in the control definition Work System page."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("workofs$", "Wire", string.Empty, "MC PLANE/WORK OFFSET", "Work offset number."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("wox$", "Wire", string.Empty, "OBSOLETE", "X and Y coordinates of the tool plane origin."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("woy$", "Wire", string.Empty, "OBSOLETE", "X and Y coordinates of the tool plane origin."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("woz$", "Wire", string.Empty, "OBSOLETE", "X and Y coordinates of the tool plane origin."));
            // wplane$, wq$ and wr$ run p < q < r at the second character. wq$ and wr$ pass one
            // identical description.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("wplane$", "Wire", string.Empty, "WIRE NC PLANE/VECTOR DATA", "Plane setting of 4-axis direct (UV) upper wirepaths."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("wq$", "Wire", string.Empty, "WIRE AGIE", "Wire angle perpendicular wq$ (Q) and parallel wr$ (R) to the current wire motion (Agie style)."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("wr$", "Wire", string.Empty, "WIRE AGIE", "Wire angle perpendicular wq$ (Q) and parallel wr$ (R) to the current wire motion (Agie style)."));
            // wt$, wt_immd$, wt_max$ and wtpr$ share WIRE TAPER. The two underscore names sit
            // between wt$ and wtpr$, and "immd" precedes "max".
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("wt$", "Wire", string.Empty, "WIRE TAPER", "Taper angle (in degrees) of the current position in the wirepath."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("wt_immd$", "Wire", string.Empty, "WIRE TAPER", "Taper angle (in degrees) of the second taper at an immediate taper change."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("wt_max$", "Wire", string.Empty, "WIRE TAPER", "Largest wire taper encountered on the 2D contour wirepath between tool changes (operations)."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("wtpr$", "Wire", string.Empty, "WIRE TAPER", "Obsolete: Taper angle (in degrees) of the current position."));
            // wtrim$ follows wtpr$ because 'r' ranks after 'p'. It uses WIRE TOOLCHANGE/OPERATION
            // DATA.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("wtrim$", "Wire", string.Empty, "WIRE TOOLCHANGE/OPERATION DATA", "4-axis wirepath trimming option selection."));
            // wx$ starts the upper-wirepath coordinates. Each axis runs bare name, then _2 to _4,
            // then the c centre name and its _2 to _4, so wx$, wx_2$ to wx_4$, wxc$, wxc_2$ to
            // wxc_4$.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("wx$", "Wire", string.Empty, "LINEAR COORD", "X coordinate of the 4-axis direct upper wirepath."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("wx_2$", "Wire", string.Empty, "WIRE DIRECT CONVERSION", "The upper contour position results of the conversion."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("wx_3$", "Wire", string.Empty, "WIRE DIRECT CONVERSION", "The upper contour position results of the conversion."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("wx_4$", "Wire", string.Empty, "WIRE DIRECT CONVERSION", "The upper contour position results of the conversion."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("wxc$", "Wire", string.Empty, "WIRE ARC COORD", "Arc center (X, Y) of the 4-axis direct upper wirepath."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("wxc_2$", "Wire", string.Empty, "WIRE DIRECT CONVERSION", "The upper arc center position results of the conversion."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("wxc_3$", "Wire", string.Empty, "WIRE DIRECT CONVERSION", "The upper arc center position results of the conversion."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("wxc_4$", "Wire", string.Empty, "WIRE DIRECT CONVERSION", "The upper arc center position results of the conversion."));
            // The wy names repeat the wx layout of eight entries. The four conversion suffix runs
            // share descriptions with their wx counterparts.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("wy$", "Wire", string.Empty, "LINEAR COORD", "Y coordinate of the 4-axis direct upper wirepath."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("wy_2$", "Wire", string.Empty, "WIRE DIRECT CONVERSION", "The upper contour position results of the conversion."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("wy_3$", "Wire", string.Empty, "WIRE DIRECT CONVERSION", "The upper contour position results of the conversion."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("wy_4$", "Wire", string.Empty, "WIRE DIRECT CONVERSION", "The upper contour position results of the conversion."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("wyc$", "Wire", string.Empty, "WIRE ARC COORD", "Arc center (X, Y) of the 4-axis direct upper wirepath."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("wyc_2$", "Wire", string.Empty, "WIRE DIRECT CONVERSION", "The upper arc center position results of the conversion."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("wyc_3$", "Wire", string.Empty, "WIRE DIRECT CONVERSION", "The upper arc center position results of the conversion."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("wyc_4$", "Wire", string.Empty, "WIRE DIRECT CONVERSION", "The upper arc center position results of the conversion."));
            // The wz names repeat the layout, but wz_2$ to wz_4$ are followed only by wzc$, with
            // no numbered wzc variants.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("wz$", "Wire", string.Empty, "LINEAR COORD", "Z coordinate of the 4-axis direct upper wirepath."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("wz_2$", "Wire", string.Empty, "WIRE DIRECT CONVERSION", "The upper contour position results of the conversion."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("wz_3$", "Wire", string.Empty, "WIRE DIRECT CONVERSION", "The upper contour position results of the conversion."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("wz_4$", "Wire", string.Empty, "WIRE DIRECT CONVERSION", "The upper contour position results of the conversion."));
            // wzc$ passes the same bracketed placeholder text used by wdum3$, zx$, zy$ and zz$.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("wzc$", "Wire", string.Empty, "WIRE ARC COORD", "[not currently used]"));
            // x$, y$ and z$ pass one identical description under LINEAR COORD. x$ precedes the
            // five x_ names by the '$'-first rule.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("x$", "Wire", string.Empty, "LINEAR COORD", "X, Y, and Z coordinates."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("x_max$", "Wire", string.Empty, "INFO/TOOL TABLE", "Maximum X axis value from NCI motion between tool changes."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("x_min$", "Wire", string.Empty, "INFO/TOOL TABLE", "Minimum X axis value from NCI motion between tool changes."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("x_mp_adv_func$", "Wire", string.Empty, "PARAMETER", "Automatically populate multiaxis settings from machine definition."));
            // The number inside this description is plain text in the string. Nothing here parses
            // or checks it.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("x_probe_opt$", "Wire", string.Empty, "NC OUTPUT HELPER", "Helper variable for Renishaw probing. Initialize this to 1022 for normal probing operation."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("x_tooltable$", "Wire", string.Empty, "INFO/TOOL TABLE", "Enables enhanced tooltable processing with calls to ptooltable$ or puid$."));
            // xc$, xcnci$, xform_op_id$, xh$, xnci$, xr$, xresult$, xtol$ and xyheight$ run by
            // second character: c < f < h < n < r < t < y. xc$ precedes xcnci$ by the '$'-first
            // rule.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("xc$", "Wire", string.Empty, "ARC COORD", "The X center, Y center, and Z center of the current arc."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("xcnci$", "Wire", string.Empty, "REFERENCE ARC COORD", "The X center, Y center, and Z center of the current arc motion from the NCI file."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("xform_op_id$", "Wire", string.Empty, "TOOLCHANGE/OPERATION DATA", "Parameter #17 (from the NCI Gcode 1016 data) is the operation ID of the immediate (in case of nested transforms) parent transform operation. This value is loaded into xform_op_id$"));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("xh$", "Wire", string.Empty, "REFERENCE LINEAR COORD", "Home position"));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("xnci$", "Wire", string.Empty, "REFERENCE LINEAR COORD", "Captures the X, Y, and Z values from the NCI file."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("xr$", "Wire", string.Empty, "REFERENCE LINEAR COORD", "Rapid position (X coordinate) at the start of file and tool change line NCI Gcode 1000, 1001 and 1002."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("xresult$", "Wire", string.Empty, "MATH HELPER", "Type of intersection bound by a 2D intersection postline function."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("xtol$", "Wire", string.Empty, "TOLERANCE", "Intersection tolerance."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("xyheight$", "Wire", string.Empty, "WIRE NC PLANE/VECTOR DATA", "XY height value entered in Mastercam."));
            // The y names mirror the x layout: y$, y_max$, y_min$, yc$, ycnci$, then year$ and
            // yes$, then yh$, ynci$ and yr$. year$ comes before yes$ because 'a' < 's'.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("y$", "Wire", string.Empty, "LINEAR COORD", "X, Y, and Z coordinates."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("y_max$", "Wire", string.Empty, "INFO/TOOL TABLE", "Maximum Y axis value from NCI motion between tool changes."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("y_min$", "Wire", string.Empty, "INFO/TOOL TABLE", "Minimum Y axis value from NCI motion between tool changes."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("yc$", "Wire", string.Empty, "ARC COORD", "The X center, Y center, and Z center of the current arc."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("ycnci$", "Wire", string.Empty, "REFERENCE ARC COORD", "The X center, Y center, and Z center of the current arc motion from the NCI file."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("year$", "Wire", string.Empty, "TIME/DATE", "System year (affected by format)."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("yes$", "Wire", string.Empty, "CONSTANTS", "True condition"));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("yh$", "Wire", string.Empty, "REFERENCE LINEAR COORD", "Home position"));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("ynci$", "Wire", string.Empty, "REFERENCE LINEAR COORD", "Captures the X, Y, and Z values from the NCI file."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("yr$", "Wire", string.Empty, "REFERENCE LINEAR COORD", "Rapid position (Y coordinate) at the start of file and tool change line NCI Gcode 1000, 1001 and 1002."));
            // The z names mirror x and y once more, from z$ through zr$, with each coordinate
            // entry sharing its description with the matching x and y entries.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("z$", "Wire", string.Empty, "LINEAR COORD", "X, Y, and Z coordinates."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("z_max$", "Wire", string.Empty, "INFO/TOOL TABLE", "Maximum Z axis value from NCI motion between tool changes."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("z_min$", "Wire", string.Empty, "INFO/TOOL TABLE", "Minimum Z axis value from NCI motion between tool changes."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("zc$", "Wire", string.Empty, "ARC COORD", "The X center, Y center, and Z center of the current arc."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("zcnci$", "Wire", string.Empty, "REFERENCE ARC COORD", "The X center, Y center, and Z center of the current arc motion from the NCI file."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("zh$", "Wire", string.Empty, "REFERENCE LINEAR COORD", "Home position"));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("znci$", "Wire", string.Empty, "REFERENCE LINEAR COORD", "Captures the X, Y, and Z values from the NCI file."));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("zr$", "Wire", string.Empty, "REFERENCE LINEAR COORD", "Rapid position (Z coordinate) at the start of file and tool change line NCI Gcode 1000, 1001 and 1002."));
            // zx$, zy$ and zz$ are the last three calls, so they end the collection's order. Any
            // new name past "zz" would go after them.
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("zx$", "Wire", string.Empty, "OBSOLETE", "[not currently used]"));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("zy$", "Wire", string.Empty, "OBSOLETE", "[not currently used]"));
            IntellisenseManager.WireVariables.Add(new MPSyntaxLanguageItem("zz$", "Wire", string.Empty, "OBSOLETE", "[not currently used]"));
        }
    }
}
