/*
 * Registers the MP language's built-in function keywords, one entry per keyword, in the Operators
 * collection reached through IntellisenseManager. The single private method BuildOperators makes
 * 140 consecutive Add calls. Each call passes a new MPSyntaxLanguageItem built from five literals:
 * the keyword, the fixed category "Operators", an empty string, an upper-case group label and a
 * help text. There is no input, no branching and no return value, and the only state touched is
 * that Operators collection. The calls are written in ordinal alphabetical order of the keyword,
 * so entries reach the collection in sorted sequence.
 */
using CodeExpert.Shared;
using CodeExpert.Shared.Debugger;
using System;
using System.Xml.Serialization;

namespace Editor.Common.SyntaxLanguages.MP
{
    public partial class MPSyntaxLanguage : SyntaxLanguageBase
    {
        /// <summary>
        /// BuildOperators only appends to IntellisenseManager.Operators. It never clears or
        /// inspects the collection first, so it neither removes stale entries nor checks whether a
        /// keyword is already present, and every Add is repeated on each run. Because the method is
        /// private, only code in MPSyntaxLanguage's own partial declarations can call it.
        /// IntellisenseManager and its Operators collection must already exist; otherwise the first
        /// Add throws NullReferenceException before any entry is added.
        /// </summary>
        private void BuildOperators()
        {
            // Every one of the 140 entries passes the literal "Operators" and string.Empty as its
            // second and third arguments, so entries differ only in keyword, group label and help
            // text, and a new entry should keep this five-argument shape. MATH FUNCTION is one of
            // eighteen distinct group labels used in the list. The labels are plain string
            // literals with no shared constant, so reusing a group means copying its exact
            // spelling and spacing; any variant produces a separate label string.
            IntellisenseManager.Operators.Add(new MPSyntaxLanguageItem("abs", "Operators", string.Empty, "MATH FUNCTION", "Absolute value: return = abs(x). Returns the absolute value of x."));
            // acomboinfo sorts before acos because the two names first differ at the fourth
            // character, where 'm' (0x6D) is less than 's' (0x73). The whole list follows this
            // ordinal, character-code order rather than a culture-aware one, which decides where
            // names containing digits and underscores fall further down. Inserting a new keyword
            // at its ordinal position keeps the sequence these calls produce sorted.
            IntellisenseManager.Operators.Add(new MPSyntaxLanguageItem("acomboinfo", "Operators", string.Empty, "QUERY", "Queries the machine definition for axis combination info: return = acomboinfo(n, x) where n is the function mode. The value of n determines the type of return value and the parameter x that needs to be supplied."));
            IntellisenseManager.Operators.Add(new MPSyntaxLanguageItem("acos", "Operators", string.Empty, "MATH TRIG FUNCTION", "Arccosine: return = acos(x). Returns the angle whose cosine is x."));
            IntellisenseManager.Operators.Add(new MPSyntaxLanguageItem("altgbl", "Operators", string.Empty, "VARIABLE", "[Reserved for future use]"));
            // and, ior and xor are the three BITWISE MATH entries, but they are not adjacent
            // because position follows the name, not the group: and sits near the top, ior sits
            // between int and launch, and xor is the very last call. Anything that needs all
            // entries of one group therefore has to select them by the fourth argument rather than
            // by position in the sequence.
            IntellisenseManager.Operators.Add(new MPSyntaxLanguageItem("and", "Operators", string.Empty, "BITWISE MATH", "Bitwise AND operator: return = and(i, j). Compares each bit of two integers i, j and returns a binary integer; if both bits are 1, the corresponding bit in the return value = 1, otherwise the return bit =0. "));
            IntellisenseManager.Operators.Add(new MPSyntaxLanguageItem("asin", "Operators", string.Empty, "MATH TRIG FUNCTION", "Arcsine: return = asin(y). Returns the angle whose sine is y."));
            IntellisenseManager.Operators.Add(new MPSyntaxLanguageItem("atan", "Operators", string.Empty, "MATH TRIG FUNCTION", "Arctangent: return = atan(x). Returns the angle whose tangent value is x."));
            // atan2 follows atan because a string that is a prefix of another sorts first in
            // ordinal order. The same rule places dot before dot3, lng before lng3, log before
            // log10 and fsg before its numbered forms. Only the suffix distinguishes such pairs,
            // so the keyword literal must be typed exactly, digit included.
            IntellisenseManager.Operators.Add(new MPSyntaxLanguageItem("atan2", "Operators", string.Empty, "MATH TRIG FUNCTION", "return = atan2(y, x). Returns the angle between two vectors y and x. The angle is a positive angle between 0 and 360, measured from x to y."));
            // axb opens the twelve entries labelled "2D VECTOR MATH", whose counterparts carry "3D
            // VECTOR MATH". The two labels differ only in their leading digit, so the fourth
            // argument alone separates the two sets even where the names share no pattern, as with
            // axb and vaxb.
            IntellisenseManager.Operators.Add(new MPSyntaxLanguageItem("axb", "Operators", string.Empty, "2D VECTOR MATH", "Planar cross product of two 2D vectors: return = axb(v1, v2) where v1 and v2 are two unitized vectors. Use vaxb for 3D vectors."));
            IntellisenseManager.Operators.Add(new MPSyntaxLanguageItem("breaks", "Operators", string.Empty, "INTERSECTION", "[Reserved for future use]"));
            // The STRING label covers ten text-handling entries, including brksps, drs_str, lcase,
            // regex, scan, strlen and ucase. It is a different literal from "STRING SELECT", which
            // grpix and the setsel entries use. A prefix test for "STRING" would therefore match
            // both groups, while an exact comparison keeps them apart.
            IntellisenseManager.Operators.Add(new MPSyntaxLanguageItem("brksps", "Operators", string.Empty, "STRING", "Break string: return = brksps(x, string). Breaks a string into two sections at position x. Return contains second section; first section replaces original string."));
            IntellisenseManager.Operators.Add(new MPSyntaxLanguageItem("cdinfo", "Operators", string.Empty, "QUERY", "Returns the value of a control definition parameter: return = cdinfo(x) where x is number of the parameter."));
            IntellisenseManager.Operators.Add(new MPSyntaxLanguageItem("comment_fx", "Operators", string.Empty, "VARIABLE", "Shorten string: comment_fx(x, string, mode). Shortens string to max length x. If mode = 0, string is truncated. Use mode=1 to shorten long file paths. Other modes available for other applications."));
            // copyfmt and copyfs are separate entries even though their help texts are nearly
            // identical, because the method adds whatever it is given and the two keywords are
            // distinct strings. Together with modfs, newfs, nwadrs, nwadrsval, nwsufx and
            // nwsufxval, they make up the eight FORMAT entries.
            IntellisenseManager.Operators.Add(new MPSyntaxLanguageItem("copyfmt", "Operators", string.Empty, "FORMAT", "Copy fmt statement: return = copyfmt(a, b). Copies format statement b to format statement a. Returns 1 if successful, otherwise 0."));
            IntellisenseManager.Operators.Add(new MPSyntaxLanguageItem("copyfs", "Operators", string.Empty, "FORMAT", "Copy format statement: return = copyfs(a, b). Copies format statement b to format statement a. Returns 1 if successful, otherwise 0."));
            IntellisenseManager.Operators.Add(new MPSyntaxLanguageItem("cos", "Operators", string.Empty, "MATH TRIG FUNCTION", "Cosine: return = cos(a). Returns the cosine of angle a."));
            IntellisenseManager.Operators.Add(new MPSyntaxLanguageItem("cpyforce", "Operators", string.Empty, "VARIABLE", "[Reserved for future use]"));
            // db_clr, db_proc, db_rot, db_trn and db_view are a run of five SCREEN entries sharing
            // the db_ prefix. They follow cpyforce because 'd' sorts after 'c'. Within the run,
            // order is settled at the fourth character: c, p, r, t, v. drwarc, drwlin and mprint
            // bring the SCREEN total to eight.
            IntellisenseManager.Operators.Add(new MPSyntaxLanguageItem("db_clr", "Operators", string.Empty, "SCREEN", "[NOT IMPLEMENTED IN CURRENT VERSION]"));
            IntellisenseManager.Operators.Add(new MPSyntaxLanguageItem("db_proc", "Operators", string.Empty, "SCREEN", "[NOT IMPLEMENTED IN CURRENT VERSION]"));
            IntellisenseManager.Operators.Add(new MPSyntaxLanguageItem("db_rot", "Operators", string.Empty, "SCREEN", "[NOT IMPLEMENTED IN CURRENT VERSION]"));
            IntellisenseManager.Operators.Add(new MPSyntaxLanguageItem("db_trn", "Operators", string.Empty, "SCREEN", "[NOT IMPLEMENTED IN CURRENT VERSION]"));
            IntellisenseManager.Operators.Add(new MPSyntaxLanguageItem("db_view", "Operators", string.Empty, "SCREEN", "View number: return = db_view(x), where x is the first coordinate of the view matrix. Returns the number of the view, or -1 if no matching view is found."));
            // delay is one of only two entries labelled OTHER; the second is ger. It sorts after
            // db_view because at the second character 'e' (0x65) is greater than 'b' (0x62), so
            // the underscore in db_view never takes part in the comparison.
            IntellisenseManager.Operators.Add(new MPSyntaxLanguageItem("delay", "Operators", string.Empty, "OTHER", "Delay function: return = delay(n). Pauses post processing for n seconds (minimum value is 0.001). Always returns 1."));
            // directory is the first of the six FILE entries. The others are fclose, fexist,
            // fnewsub, remove and rename, spread across the list by name. The calling form and
            // return convention for each exist only inside its help-text literal, so wording
            // changes for a keyword are made in that single argument.
            IntellisenseManager.Operators.Add(new MPSyntaxLanguageItem("directory", "Operators", string.Empty, "FILE", "Create or delete a directory and its contents: return = directory(n, s) where n is the function mode and s is a string parameter as required by n. return = 1 if successful, otherwise 0."));
            IntellisenseManager.Operators.Add(new MPSyntaxLanguageItem("dll", "Operators", string.Empty, "LAUNCH", "Call an external dll: result = dll(sDLL, sArg) where sDLL is the name of the DLL and sArg is a string that encapsulates up to three arguments to be passed to the DLL. Always returns 1."));
            // Within dot and dot3, the bare name carries the 2D label and the digit-suffixed name
            // the 3D label. lng and lng3 follow the same pattern, but other 3D counterparts use
            // different spellings (vad and vadd, veq and vequ, vnr and vnrm, vsb and vsub), so a
            // trailing 3 cannot be used to infer the dimension.
            IntellisenseManager.Operators.Add(new MPSyntaxLanguageItem("dot", "Operators", string.Empty, "2D VECTOR MATH", "Dot product of two 2D vectors: return = dot(v1, v2) where v1 and v2 are two unitized vectors. Use dot3 for 3D vectors."));
            IntellisenseManager.Operators.Add(new MPSyntaxLanguageItem("dot3", "Operators", string.Empty, "3D VECTOR MATH", "Dot product of two 3D vectors: return = dot3(v1, v2) where v1 and v2 are two unitized 3D vectors."));
            IntellisenseManager.Operators.Add(new MPSyntaxLanguageItem("drs_str", "Operators", string.Empty, "STRING", "Dress string: string = drs_str(n, x). Returns a string representation of the formatted value of x; n is function mode (0, 1, 2) for configuring return value."));
            IntellisenseManager.Operators.Add(new MPSyntaxLanguageItem("drwarc", "Operators", string.Empty, "SCREEN", "Draw arc: return = drwarc(x, c). Draws an arc on the screen, where arc is specified by a series of variables. Color c is a number between 1 and 16. Requires helper variables for proper use."));
            IntellisenseManager.Operators.Add(new MPSyntaxLanguageItem("drwlin", "Operators", string.Empty, "SCREEN", "Draw line: return = drwlin(v1, c). Draws a line on the screen between p1 and p2 where the coordinates of p1, p2 are six values beginning with v1. Color c is a number between 1 and 16. Returns 1 if successful."));
            IntellisenseManager.Operators.Add(new MPSyntaxLanguageItem("exp", "Operators", string.Empty, "MATH FUNCTION", "Exponential function: return = exp(x). Returns the value of e raised to the x power."));
            IntellisenseManager.Operators.Add(new MPSyntaxLanguageItem("fclose", "Operators", string.Empty, "FILE", "Close file: return = fclose(x). If x is a string, it is the path and name of the file to be closed; if x is a number, it is the buffer number. Returns 0 if successful. "));
            IntellisenseManager.Operators.Add(new MPSyntaxLanguageItem("fexist", "Operators", string.Empty, "FILE", "File exists: return = fexist(s), where s is the path and name of the file. Returns 1 if the file exists."));
            // finc opens the LOOKUP group, which has twelve entries: finc, flook, fprm, frange,
            // fsg, fsg1, fsg2, fsg3, plcval, rpar, rparsngl and rparsprm. Within the f names,
            // order is settled at the second character (i, l, n, o, r, s). flook and fmtrnd are
            // split at 'l' versus 'm', and fprm precedes frac because 'p' is less than 'r'.
            IntellisenseManager.Operators.Add(new MPSyntaxLanguageItem("finc", "Operators", string.Empty, "LOOKUP", "Increment lookup table value: return = finc(t, x). Searches column 2 of lookup table t for value x, and increments the value by 1. Returns the original value from the lookup table."));
            IntellisenseManager.Operators.Add(new MPSyntaxLanguageItem("flook", "Operators", string.Empty, "LOOKUP", "Get value from lookup table: return = flook(t, x). Searches column 2 of lookup table t for closest match to x, and returns the corresponding value from column 1."));
            IntellisenseManager.Operators.Add(new MPSyntaxLanguageItem("fmtrnd", "Operators", string.Empty, "MATH FUNCTION", "Get the rounded value: return = fmtrnd(x). Returns the rounded value of x, according to the fs/fs2 statement assigned to x."));
            IntellisenseManager.Operators.Add(new MPSyntaxLanguageItem("fnewsub", "Operators", string.Empty, "FILE", "Rename subprogram file: return = fnewsub(s, x). Renames the subprogram file for level x with the path/name stored in string s. Returns 1 if successful."));
            // force and unforce are a pair by name, but they sit far apart, one after fnewsub and
            // the other after uidinfo. Only the keyword decides position, so editing one entry of
            // the pair does not bring the other into view in this sequence.
            IntellisenseManager.Operators.Add(new MPSyntaxLanguageItem("force", "Operators", string.Empty, "VARIABLE", "Force output: result = force(x, y). Forces output of a specified range of variables in the next output line that references them, where x is the first variable in a range and y the last variable in a range. Repeat x 'force(x, x)' to force a single variable only."));
            IntellisenseManager.Operators.Add(new MPSyntaxLanguageItem("fprm", "Operators", string.Empty, "LOOKUP", "Build parameter table: result = fprm(n, [x, p]). Simple form: populates parameter table n with the parameter values. Enhanced form: uses parameter type x and option p, independent of standard parameter method."));
            IntellisenseManager.Operators.Add(new MPSyntaxLanguageItem("frac", "Operators", string.Empty, "MATH FUNCTION", "Fractional part: result = frac(x). Returns the fractional part of decimal value x. If x=4.56, frac(x) = 0.56"));
            IntellisenseManager.Operators.Add(new MPSyntaxLanguageItem("frange", "Operators", string.Empty, "LOOKUP", "Get value from lookup table: return = frange(t, x). Searches column 2 of lookup table t for closest match less than or equal to x, and returns the corresponding value from column 1."));
            // fsg is followed directly by its numbered forms, because a bare name precedes its
            // extensions and '1' < '2' < '3' (0x31 to 0x33) orders the rest. The comparison is
            // character by character, not numeric, so in this order a name such as fsg10 would
            // belong between fsg1 and fsg2, not after fsg3.
            IntellisenseManager.Operators.Add(new MPSyntaxLanguageItem("fsg", "Operators", string.Empty, "LOOKUP", "Return a value based on conditional test: return = fsg(expression, x, y). Returns x if expression is true, or y if expression is false."));
            IntellisenseManager.Operators.Add(new MPSyntaxLanguageItem("fsg1", "Operators", string.Empty, "LOOKUP", "Test positive/negative: return=fsg1(x). Returns 0 if x is less than 0, or 1 if x is greater than or equal to 0."));
            IntellisenseManager.Operators.Add(new MPSyntaxLanguageItem("fsg2", "Operators", string.Empty, "LOOKUP", "Test for non-zero value: return=fsg2(x). Returns 0 if x = 0, or 1 if x is not equal to 0."));
            IntellisenseManager.Operators.Add(new MPSyntaxLanguageItem("fsg3", "Operators", string.Empty, "LOOKUP", "Test positive/negative: return=fsg3(x). Returns 0 if x<0, 1 if x=0, 2 if x>0. Often used with string selectors."));
            IntellisenseManager.Operators.Add(new MPSyntaxLanguageItem("ger", "Operators", string.Empty, "OTHER", "Get SIM/level: result = ger(x). Used with the get_sim_ver_lev C-Hook function; returns the value in position x from the 12-element array created by  get_sim_ver_lev."));
            IntellisenseManager.Operators.Add(new MPSyntaxLanguageItem("getstrval", "Operators", string.Empty, "VARIABLE", "Gets the value of a string: return = getstrval( s ). Returns the real value associated with string s."));
            IntellisenseManager.Operators.Add(new MPSyntaxLanguageItem("groupinfo", "Operators", string.Empty, "QUERY", "Returns the value of a machine group parameter: return = groupinfo(x) where x is number of the parameter."));
            // grpix is the first of seven STRING SELECT entries: grpix, setseloffs, setselrtn,
            // setselsel, setselsiz, setselund and updstr. It follows groupinfo because the names
            // diverge at the third character, where 'o' (0x6F) is less than 'p' (0x70).
            IntellisenseManager.Operators.Add(new MPSyntaxLanguageItem("grpix", "Operators", string.Empty, "STRING SELECT", "Group index: return = grpix(x, n). Returns the base index of a group of values that includes x, where n is the number of values in the group. "));
            // int follows grpix because 'i' is greater than 'g'. It precedes ior because at the
            // second character 'n' (0x6E) is less than 'o' (0x6F).
            IntellisenseManager.Operators.Add(new MPSyntaxLanguageItem("int", "Operators", string.Empty, "MATH FUNCTION", "Integer part: result = int(x). Returns the integer part of decimal value x. If x=4.56, int(x) = 4."));
            IntellisenseManager.Operators.Add(new MPSyntaxLanguageItem("ior", "Operators", string.Empty, "BITWISE MATH", "Bitwise inclusive OR operator: return = ior(i, j). Compares each bit of two integers i, j and returns a binary integer; if either bit is 1, the corresponding bit in the return value = 1, otherwise the return bit = 0. "));
            // launch is one of three LAUNCH entries, with dll and runcss. Every keyword in the
            // list is lower case and every label upper case. Ordinal order puts all capitals (0x41
            // to 0x5A) before lower-case letters, so an upper-case keyword inserted anywhere would
            // break the sorted sequence by belonging ahead of abs.
            IntellisenseManager.Operators.Add(new MPSyntaxLanguageItem("launch", "Operators", string.Empty, "LAUNCH", "Run external program: return = launch(s1, s2, x). Launches an external .EXE program, where s1 is the name of the program, s2 is a string which encapsulates arguments to be passed to the program, and x is 0 = modal operation, 1 = modeless. Returns 0 if successful, -1 if not."));
            IntellisenseManager.Operators.Add(new MPSyntaxLanguageItem("lcase", "Operators", string.Empty, "STRING", "Lower-case: return = lcase(s). Return is string s converted to all lower-case."));
            IntellisenseManager.Operators.Add(new MPSyntaxLanguageItem("lng", "Operators", string.Empty, "2D VECTOR MATH", "Length (2D): return = lng(x). Returns the length of the 2D vector x."));
            IntellisenseManager.Operators.Add(new MPSyntaxLanguageItem("lng3", "Operators", string.Empty, "3D VECTOR MATH", "Length (3D): return = lng3(x). Returns the length of the 3D vector x."));
            IntellisenseManager.Operators.Add(new MPSyntaxLanguageItem("log", "Operators", string.Empty, "MATH FUNCTION", "Natural logarithm: return = log(x), where x is greater than 0."));
            IntellisenseManager.Operators.Add(new MPSyntaxLanguageItem("log10", "Operators", string.Empty, "MATH FUNCTION", "Base-10 logarithm: return = log10(x), where x is greater than 0."));
            // matt opens the five MATRIX MATH entries: matt, minv, mmul, mteq and vmap. mdinfo, a
            // QUERY entry, sits between matt and minv because at the second character 'd' sorts
            // before 'i'. This is another case where a group is split by position.
            IntellisenseManager.Operators.Add(new MPSyntaxLanguageItem("matt", "Operators", string.Empty, "MATRIX MATH", "Transpose matrix: return = matt(x), where x is the first variable in the matrix definition."));
            IntellisenseManager.Operators.Add(new MPSyntaxLanguageItem("mdinfo", "Operators", string.Empty, "QUERY", "Returns the value of a machine definition parameter: return = mdinfo(x, y, [n]) where x is number of the parameter, y is typically the ID of the component being queried, and n specifies the component type (if required)."));
            IntellisenseManager.Operators.Add(new MPSyntaxLanguageItem("minv", "Operators", string.Empty, "MATRIX MATH", "Invert matrix: return = minv(x), where x is the first variable in the matrix definition."));
            IntellisenseManager.Operators.Add(new MPSyntaxLanguageItem("mmul", "Operators", string.Empty, "MATRIX MATH", "Multiply matrix: return = mmul(x1, x2). Returns the matrix that results from multiplying matrix x1 by matrix x2."));
            IntellisenseManager.Operators.Add(new MPSyntaxLanguageItem("modfs", "Operators", string.Empty, "FORMAT", "Modify format statement: return = modfs(x, n). Updates the definition of format statement n; the value of x indicates which option to be updated. Returns 1 if successful, otherwise 0.  "));
            IntellisenseManager.Operators.Add(new MPSyntaxLanguageItem("mprint", "Operators", string.Empty, "SCREEN", "Display message on screen: return = mprint(x, n). Displays a pop-up message x, where x can be either a string or a number. n is optional and indicates the number of the Windows-standard button layout to include with the message. Return is 0 when x is numeric, 1 if string. "));
            IntellisenseManager.Operators.Add(new MPSyntaxLanguageItem("mteq", "Operators", string.Empty, "MATRIX MATH", "Matrix copy: return = mteq(x). Returns a copy of matrix x."));
            IntellisenseManager.Operators.Add(new MPSyntaxLanguageItem("newfs", "Operators", string.Empty, "FORMAT", "Assign new format statement: return = newfs(n, x). Assigns the format statement n to variable x, replacing the existing assignment. Returns 1 if successful."));
            // no2asc and no2str come before not because at the third character '2' (0x32) sorts
            // ahead of 't' (0x74). Within the pair, 'a' before 's' at the fourth character decides
            // the order.
            IntellisenseManager.Operators.Add(new MPSyntaxLanguageItem("no2asc", "Operators", string.Empty, "STRING", "ASCII-to-string: s = no2asc(x). Returns the string character whose ASCII code is x, where x is 1-255."));
            IntellisenseManager.Operators.Add(new MPSyntaxLanguageItem("no2str", "Operators", string.Empty, "STRING", "Number-to-string: s = no2str(x). Returns the formatted value of x as a string. See also drs_str."));
            IntellisenseManager.Operators.Add(new MPSyntaxLanguageItem("not", "Operators", string.Empty, "MATH FUNCTION", "NOT operator: return = not(x). Reverses the result of the conditional expression x. Returns 0 if x is TRUE, 1 if x is FALSE."));
            IntellisenseManager.Operators.Add(new MPSyntaxLanguageItem("nwadrs", "Operators", string.Empty, "FORMAT", "Update address (prefix): return = nwadrs(s, x). Assigns s as the new prefix string for the format associated with variable x. Returns 0 if s was truncated to 15 characters."));
            IntellisenseManager.Operators.Add(new MPSyntaxLanguageItem("nwadrsval", "Operators", string.Empty, "FORMAT", "[Reserved for future use]"));
            IntellisenseManager.Operators.Add(new MPSyntaxLanguageItem("nwsufx", "Operators", string.Empty, "FORMAT", "New suffix: return = nwsufx(s, x). Assigns s as the new suffix string for the format associated with variable x. Returns 0 if s was truncated to 15 characters."));
            IntellisenseManager.Operators.Add(new MPSyntaxLanguageItem("nwsufxval", "Operators", string.Empty, "FORMAT", "[Reserved for future use]"));
            // opchng, opinfo, opmatrix and opvector are ordered by their third character: c, i, m,
            // v. They belong to the twelve QUERY entries, with acomboinfo, cdinfo, groupinfo,
            // mdinfo, stockinfo, streaminfo, sysinfo and uidinfo. Most of these have help texts
            // describing a mode argument that selects the kind of result.
            IntellisenseManager.Operators.Add(new MPSyntaxLanguageItem("opchng", "Operators", string.Empty, "QUERY", "Compares two operations; writes data from each operation in the 'tt_' and 'prv_tt_' sets of variables: return = opchng(n), where n is the function mode. n=0 compares current and previous operation, n=1 compares current and next operation. return = 1 if successful, otherwise 0."));
            IntellisenseManager.Operators.Add(new MPSyntaxLanguageItem("opinfo", "Operators", string.Empty, "QUERY", "Returns the value of an operation parameter, tooltable parameter, or NCI Gcode: return = opinfo(x, y, n) where x is number of the parameter or Gcode, y is typically the ID of the operation being queried, and n specifies the source of the data and other query options."));
            IntellisenseManager.Operators.Add(new MPSyntaxLanguageItem("opmatrix", "Operators", string.Empty, "QUERY", "Returns the operation matrix from the enhanced tooltable function: x1 = opmatrix(n, return, [p]) where x1 is the first element in a 9-element matrix, n is the function mode, and return = 1 if successful, otherwise 0. With function state 0, parameter p lets you get either the Tplane matrix, or WCS matrix."));
            IntellisenseManager.Operators.Add(new MPSyntaxLanguageItem("opvector", "Operators", string.Empty, "QUERY", "Returns an operation vector from the enhanced tooltable function: x1 = opvector(n, return, [p]) where x1 is the first element in a 3-element array, n is the function mode, and return = 1 if successful, otherwise 0. With function state 0, parameter p lets you get either the work offset vector, or WCS origin."));
            IntellisenseManager.Operators.Add(new MPSyntaxLanguageItem("plcval", "Operators", string.Empty, "LOOKUP", "Place value: return = plcval(s, n). If s is a string representing a number (e.g. 12.435), this function returns the digit at position n, where n is a positive or negative offset from the decimal point. Returns 9999 if n is out-of-range."));
            // pop, push and turn carry the INTERSECTION label, as do breaks, xaa, xla and xll,
            // making seven entries under that literal. pop precedes push because at the second
            // character 'o' (0x6F) is less than 'u' (0x75).
            IntellisenseManager.Operators.Add(new MPSyntaxLanguageItem("pop", "Operators", string.Empty, "INTERSECTION", "Gets a record from a stack: value = pop(n, return, mode) where value is the first value in an implied array whose elements will be pulled from the stacked record, n is the number of the stack to read from, and return = 1 if successful, 0 if fail. See documentation for function modes."));
            IntellisenseManager.Operators.Add(new MPSyntaxLanguageItem("push", "Operators", string.Empty, "INTERSECTION", "Adds a record to a stack: value = push(n, return, mode) where value is the first value in an implied array whose elements comprise the record to be added, n is the number of the stack to write to, and return = 1 if successful, 0 if fail. See documentation for function modes."));
            // rbuf and wbuf are the only two BUFFER entries. rbuf opens the r names because 'b' is
            // the lowest second character among them, and wbuf is the only keyword starting with
            // w.
            IntellisenseManager.Operators.Add(new MPSyntaxLanguageItem("rbuf", "Operators", string.Empty, "BUFFER", "Read buffer: return = rbuf(n, x). Reads the record at position x from buffer n. Can include optional 3rd argument for buffer size/growth."));
            IntellisenseManager.Operators.Add(new MPSyntaxLanguageItem("regex", "Operators", string.Empty, "STRING", "Regular expression: return = regex(s1, s2, n). Regular expression search, match or replace on s2 with input s1. n specifies the expression options. Returns the modified string."));
            IntellisenseManager.Operators.Add(new MPSyntaxLanguageItem("remove", "Operators", string.Empty, "FILE", "Delete file: return = remove( s ). Deletes the file whose path and name are represented by s. Returns 0 if successful, -1 otherwise."));
            IntellisenseManager.Operators.Add(new MPSyntaxLanguageItem("rename", "Operators", string.Empty, "FILE", "Rename file: return = rename( s1, s2 ). Renames the file whose path and name are represented by s1 to s2. Returns 0 if successful, -1 otherwise."));
            // rot precedes rotp and rotv under the prefix rule, and rotp precedes rotv because 'p'
            // is less than 'v'. round follows all three because at the third character 'u' (0x75)
            // exceeds 't' (0x74). rot carries the 2D label, while rotp and rotv carry the 3D
            // label.
            IntellisenseManager.Operators.Add(new MPSyntaxLanguageItem("rot", "Operators", string.Empty, "2D VECTOR MATH", "Rotate vector (2D): return = rot(a, x). Rotates 2D vector x by angle a, and returns the rotated vector."));
            IntellisenseManager.Operators.Add(new MPSyntaxLanguageItem("rotp", "Operators", string.Empty, "3D VECTOR MATH", "Rotate vector (3D): return = rotp(a, x). Rotates 3D vector x by angle a, and returns the rotated vector. Requires helper variables to set rotation axis and pivot point."));
            IntellisenseManager.Operators.Add(new MPSyntaxLanguageItem("rotv", "Operators", string.Empty, "3D VECTOR MATH", "Rotate vector (3D): return = rotv(a, x). Rotates 3D vector x by angle a, and returns the rotated vector. Requires helper variables to set rotation axis; pivot point is origin."));
            IntellisenseManager.Operators.Add(new MPSyntaxLanguageItem("round", "Operators", string.Empty, "MATH FUNCTION", "Round value: return = round(x). Rounds the value of x to nearest whole number."));
            // rpar precedes its two longer forms under the prefix rule. rparsngl precedes rparsprm
            // because they first differ at the sixth character, where 'n' is less than 'p'.
            IntellisenseManager.Operators.Add(new MPSyntaxLanguageItem("rpar", "Operators", string.Empty, "LOOKUP", "Read parameters: return = rpar(s, n). Returns an array of parameter values, where s is the string of values and n is the number of values to read."));
            IntellisenseManager.Operators.Add(new MPSyntaxLanguageItem("rparsngl", "Operators", string.Empty, "LOOKUP", "Read single parameter: return = rparsngl(s, n). Returns a single parameter value, where s is the string of values and n is the location of the parameter within the string."));
            IntellisenseManager.Operators.Add(new MPSyntaxLanguageItem("rparsprm", "Operators", string.Empty, "LOOKUP", "Read a range of parameters: return = rparsprm(n1, n2). Returns a range of parameter values from the current 2xxxx line, where n1 is the first value and n2 is the last value. "));
            IntellisenseManager.Operators.Add(new MPSyntaxLanguageItem("runcss", "Operators", string.Empty, "LAUNCH", "Run NET-Script: return = runcss(s), where s is the path and name of the .csx script to be run. Return value is 0 if the script is able to execute successfully, and 1 if there is any error."));
            IntellisenseManager.Operators.Add(new MPSyntaxLanguageItem("scan", "Operators", string.Empty, "STRING", "Find number in substring: return = scan(s1, s2). If s1 is a substring of s2, finds the first number after s1 and returns its position, or 9999 if not found. st_str_ix$ is start character index, end_str_ix$ is end character index."));
            // setinc_var precedes setncstr because the names first differ at the fourth character,
            // where 'i' (0x69) is less than 'n' (0x6E), so the underscore later in setinc_var
            // plays no part. The setsel names follow setncstr because 's' is greater than 'n' at
            // that same position.
            IntellisenseManager.Operators.Add(new MPSyntaxLanguageItem("setinc_var", "Operators", string.Empty, "VARIABLE", "Set different variable as abs/inc toggle: return = (a, b). Designate variable b as the abs/inc indicator for a specific variable a, instead of absinc$. When b=1, a is incremental, otherwise a is absolute. "));
            IntellisenseManager.Operators.Add(new MPSyntaxLanguageItem("setncstr", "Operators", string.Empty, "VARIABLE", "Manage the list of NC files to be opened by the editor: return = setncstr(x, s, y) where s is the name of the file, x is the function mode that specifies the action to be performed on the file, and y is the mode in which the editor will be opened. Returns 1 if successful."));
            // The five setsel names share the six-character prefix "setsel" and are ordered by the
            // seventh: o, r, s, s, u. setselsel and setselsiz tie there and are split at the
            // eighth character, where 'e' sorts before 'i'.
            IntellisenseManager.Operators.Add(new MPSyntaxLanguageItem("setseloffs", "Operators", string.Empty, "STRING SELECT", "Set selection offset: return = setseloffs(s, n). Sets the real return value of a string from a string select table (specified by s) equal to an offset n from the zero index. n is typically returned from the grpix function."));
            IntellisenseManager.Operators.Add(new MPSyntaxLanguageItem("setselrtn", "Operators", string.Empty, "STRING SELECT", "Set underflow/overflow value: return = setselrtn(s, n). Selects value n to be used as the overflow/underflow error for string selector s. Returns 0 if n equals the current overflow/underflow error code, otherwise 1."));
            IntellisenseManager.Operators.Add(new MPSyntaxLanguageItem("setselsel", "Operators", string.Empty, "STRING SELECT", "Change string selector: return = setselsel(s, var). Changes the selector variable for string selector s to var. Returns 0 if var is already the selector variable, otherwise 1."));
            IntellisenseManager.Operators.Add(new MPSyntaxLanguageItem("setselsiz", "Operators", string.Empty, "STRING SELECT", "Resize string selector: return = setselsiz(s, n). Changes the size of string selector table s to size n. Returns 0 if n is equal to the current size, otherwise 1."));
            IntellisenseManager.Operators.Add(new MPSyntaxLanguageItem("setselund", "Operators", string.Empty, "STRING SELECT", "Change string selector underflow: return = setselund(s, n). Changes the underflow code of string selector table s (typically, from -1) to code n. Returns 0 if n is equal to the current underflow code otherwise 1."));
            // setstrval comes after the setsel run because at the fifth character 't' sorts after
            // 'e'. It is one of fifteen VARIABLE entries, the largest group in the list.
            IntellisenseManager.Operators.Add(new MPSyntaxLanguageItem("setstrval", "Operators", string.Empty, "VARIABLE", "Set string value: return = setstrval(s, x). Sets the value of string s to a new value, x. x can be either a string or number value. Returns 0 if current string value is already equal to x, otherwise 1."));
            // sin is one of seven MATH TRIG FUNCTION entries. The others are acos, asin, atan,
            // atan2, cos and tan, and they are scattered from the top of the list to the t names,
            // so the group shares only the label.
            IntellisenseManager.Operators.Add(new MPSyntaxLanguageItem("sin", "Operators", string.Empty, "MATH TRIG FUNCTION", "Sine: return =sin(a). Returns the sine of angle a."));
            IntellisenseManager.Operators.Add(new MPSyntaxLanguageItem("slin", "Operators", string.Empty, "VARIABLE", "Copy string to index location: s = (n, base_string). Given an array of strings, copy string s to the string variable located at offset n from the base_string."));
            IntellisenseManager.Operators.Add(new MPSyntaxLanguageItem("slout", "Operators", string.Empty, "VARIABLE", "Get string from index location: s = (n, base_string). Given an array of strings, get the string located at offset n from the base_string."));
            IntellisenseManager.Operators.Add(new MPSyntaxLanguageItem("sqrt", "Operators", string.Empty, "MATH FUNCTION", "Square root: return = sqrt(x). Returns the square root of x."));
            IntellisenseManager.Operators.Add(new MPSyntaxLanguageItem("stockinfo", "Operators", string.Empty, "QUERY", "Returns a string containing 3D HST stock-to-leave information: return = stock(n, x, y) where n is the function mode, x is the ID of the operation being queried, and y specifies the row or name to find."));
            IntellisenseManager.Operators.Add(new MPSyntaxLanguageItem("streaminfo", "Operators", string.Empty, "QUERY", "Returns the value of an operation or NCI Gcode 999: return = streaminfo(x, n) where x is number of the parameter and n specifies the source of the data in terms of order in NCI."));
            // strlen and strstr follow streaminfo because at the fourth character 'e' < 'l' < 's'.
            // stockinfo precedes all three because 'o' is less than 'r' at the third character.
            IntellisenseManager.Operators.Add(new MPSyntaxLanguageItem("strlen", "Operators", string.Empty, "STRING", "String length: return = strlen( s ). Returns the length of string s."));
            IntellisenseManager.Operators.Add(new MPSyntaxLanguageItem("strstr", "Operators", string.Empty, "STRING", "Find substring: return = strstr(s1, s2). Determines if s1 is a substring of s2; returns the position of the first match, or 9999 if not found. st_str_ix$ is start character index, end_str_ix$ is end character index."));
            IntellisenseManager.Operators.Add(new MPSyntaxLanguageItem("sysinfo", "Operators", string.Empty, "QUERY", "System info: s = sysinfo(x, n). Returns a string s with the value of the desired item whose code is n. x stores 1 or 0 for success/fail."));
            // t_list precedes tan because the underscore is 0x5F and 'a' is 0x61. Every name with
            // an underscore at a deciding position therefore sorts before the same prefix followed
            // by any lower-case letter.
            IntellisenseManager.Operators.Add(new MPSyntaxLanguageItem("t_list", "Operators", string.Empty, "VARIABLE", "Get tool list info: return = t_list(n, x, y). Returns tool list information; the value of n determines the function state, x & y depend on the selected function state."));
            IntellisenseManager.Operators.Add(new MPSyntaxLanguageItem("tan", "Operators", string.Empty, "MATH TRIG FUNCTION", "Tangent: return = tan(a). Returns the tangent of angle a."));
            IntellisenseManager.Operators.Add(new MPSyntaxLanguageItem("turn", "Operators", string.Empty, "INTERSECTION", "Cycle stack records (moves last record to top, and shifts all other records down): return = turn(n, mode) where n is the number of the stack and mode is the function mode (see documentation). Returns 1 if successful, 0 if failure."));
            // ucase, uidinfo, unforce, updgbl and updstr are ordered by the second character: c,
            // i, n, p. updgbl and updstr tie until the fourth character, where 'g' is less than
            // 's'.
            IntellisenseManager.Operators.Add(new MPSyntaxLanguageItem("ucase", "Operators", string.Empty, "STRING", "Upper-case: return = ucase( s ). Return is string s converted to all upper-case."));
            IntellisenseManager.Operators.Add(new MPSyntaxLanguageItem("uidinfo", "Operators", string.Empty, "QUERY", "Returns UID or entity ID info from NCI 20600 line for a specific component: return = uidinfo(n, [p1, p2]) where n is the function mode, and p1 and p2 are the parameters required by the selected function mode."));
            IntellisenseManager.Operators.Add(new MPSyntaxLanguageItem("unforce", "Operators", string.Empty, "VARIABLE", "Remove force status: result = unforce(x, y). Removes the force attribute from a specified range of variables, where x is the first variable in a range and y the last variable in a range. Repeat x 'unforce(x, x)' to unforce a single variable only."));
            IntellisenseManager.Operators.Add(new MPSyntaxLanguageItem("updgbl", "Operators", string.Empty, "VARIABLE", "Update global variable: return = updgbl(glob_var, var1). Changes the definition of the global variable to the equivalent of glob_var = var1."));
            IntellisenseManager.Operators.Add(new MPSyntaxLanguageItem("updstr", "Operators", string.Empty, "STRING SELECT", "Update string selector: return = updstr( s ). Updates the target variable s for a string selector, where s is the target variable. Returns 1 if update, 0 if not updated (e. g. no change in value of numeric selector variable)."));
            // The v names interleave the 2D and 3D labels entry by entry: vad is 2D, vadd 3D, vaxb
            // 3D, veq 2D, vequ 3D, vlh 2D. vadd follows vad under the prefix rule, and vaxb
            // follows vadd because 'x' is greater than 'd'. The group of any single entry has to
            // be read from its own fourth argument.
            IntellisenseManager.Operators.Add(new MPSyntaxLanguageItem("vad", "Operators", string.Empty, "2D VECTOR MATH", "Vector addition (2D): return = vad(v1, v2). Adds two 2D vectors v1 and v2."));
            IntellisenseManager.Operators.Add(new MPSyntaxLanguageItem("vadd", "Operators", string.Empty, "3D VECTOR MATH", "Vector addition (3D): return = vadd(v1, v2). Adds two 3D vectors v1 and v2."));
            IntellisenseManager.Operators.Add(new MPSyntaxLanguageItem("vaxb", "Operators", string.Empty, "3D VECTOR MATH", "Cross product of two 3D vectors: return = vaxb(v1, v2) where v1 and v2 are two unitized vectors (x, y, z) and return is a 3D vector."));
            IntellisenseManager.Operators.Add(new MPSyntaxLanguageItem("veq", "Operators", string.Empty, "2D VECTOR MATH", "Vector copy (2D): return = veq(x). Returns a copy of 2D vector x."));
            IntellisenseManager.Operators.Add(new MPSyntaxLanguageItem("vequ", "Operators", string.Empty, "3D VECTOR MATH", "Vector copy (3D): return = vequ(x). Returns a copy of 3D vector x."));
            IntellisenseManager.Operators.Add(new MPSyntaxLanguageItem("vlh", "Operators", string.Empty, "2D VECTOR MATH", "Rotate 2D vector CCW: return = vlh(x). Rotates 2D vector x 90-degrees CCW (left-hand). Returns rotated vector."));
            // vlin and vlout carry the VARIABLE label, as do slin and slout, while the
            // neighbouring vlh and vmap carry vector and matrix labels. vlh precedes vlin because
            // 'h' is less than 'i' at the third character.
            IntellisenseManager.Operators.Add(new MPSyntaxLanguageItem("vlin", "Operators", string.Empty, "VARIABLE", "Copy variable to index location: x = (n, base_var). Given an array of variables, copy x to the variable located at offset n from the base_var."));
            IntellisenseManager.Operators.Add(new MPSyntaxLanguageItem("vlout", "Operators", string.Empty, "VARIABLE", "Get value from index location: x = (n, base_var). Given an array of variables, get the value of the variable located at offset n from the base_var."));
            IntellisenseManager.Operators.Add(new MPSyntaxLanguageItem("vmap", "Operators", string.Empty, "MATRIX MATH", "Map vector: return = vmap(v, m). Maps the vector v (defined relative to top view) to matrix m. Returns the mapped vector."));
            IntellisenseManager.Operators.Add(new MPSyntaxLanguageItem("vnr", "Operators", string.Empty, "2D VECTOR MATH", "Unitize vector (2D): return = vnr(v). Unitizes vector v; in other words, scales the vector to a length of 1. Returns the unitized vector."));
            IntellisenseManager.Operators.Add(new MPSyntaxLanguageItem("vnrm", "Operators", string.Empty, "3D VECTOR MATH", "Unitize vector (3D): return = vnrm(v). Unitizes vector v; in other words, scales the vector to a length of 1. Returns the unitized vector."));
            IntellisenseManager.Operators.Add(new MPSyntaxLanguageItem("vrh", "Operators", string.Empty, "2D VECTOR MATH", "Rotate 2D vector CW: return = vrh(x). Rotates 2D vector x 90-degrees CW (right-hand). Returns rotated vector."));
            IntellisenseManager.Operators.Add(new MPSyntaxLanguageItem("vsa", "Operators", string.Empty, "2D VECTOR MATH", "Resize vector (2D): return = vsa(x, v). Scales 2D vector v to length x. Returns scaled vector."));
            IntellisenseManager.Operators.Add(new MPSyntaxLanguageItem("vsb", "Operators", string.Empty, "2D VECTOR MATH", "Vector subtraction (2D): return = vsb(v1, v2). Subtracts 2D vector v2 from vector v1."));
            IntellisenseManager.Operators.Add(new MPSyntaxLanguageItem("vsc", "Operators", string.Empty, "2D VECTOR MATH", "Scale vector (2D): return = vsc(x, v). Multiplies 2D vector v by scalar factor x. Returns scaled vector."));
            // vsa, vsb and vsc are ordered by their third character. vsca and vscl follow vsc
            // under the prefix rule, split by 'a' before 'l'. vsub comes last because 'u' is
            // greater than 'c'. vsca, vscl and vsub carry the 3D label, while the first three
            // carry 2D.
            IntellisenseManager.Operators.Add(new MPSyntaxLanguageItem("vsca", "Operators", string.Empty, "3D VECTOR MATH", "Resize vector absolute (3D): return = vsca(x, v). Scales 3D vector v to length x. Returns scaled vector."));
            IntellisenseManager.Operators.Add(new MPSyntaxLanguageItem("vscl", "Operators", string.Empty, "3D VECTOR MATH", "Scale vector (3D): return = vscl(x, v). Multiplies 3D vector v by scalar factor x. Returns scaled vector."));
            IntellisenseManager.Operators.Add(new MPSyntaxLanguageItem("vsub", "Operators", string.Empty, "3D VECTOR MATH", "Vector subtraction (3D): return = vsb(v1, v2). Subtracts 3D vector v2 from vector v1."));
            // wbuf is written with "var" rather than "return" on the left of its calling form.
            // Like every other help text, that text is passed unchanged as the fifth argument and
            // has no effect on how the entry is added.
            IntellisenseManager.Operators.Add(new MPSyntaxLanguageItem("wbuf", "Operators", string.Empty, "BUFFER", "Write to buffer: var = wbuf(n, x). Writes to the record at position x in buffer n. The values to be written are in the array beginning with var; this means that there is no true return value."));
            // xaa, xla and xll are ordered by their second and third characters: "xa" precedes
            // "xl", and within "xl" 'a' precedes 'l'. All three carry the INTERSECTION label, and
            // xor follows them because 'o' is greater than 'l'.
            IntellisenseManager.Operators.Add(new MPSyntaxLanguageItem("xaa", "Operators", string.Empty, "INTERSECTION", "Find arc intersection: return = xaa(a, b). Finds the intersection of two planar arcs a, b. Returns two 3D vectors representing the two intersection points."));
            IntellisenseManager.Operators.Add(new MPSyntaxLanguageItem("xla", "Operators", string.Empty, "INTERSECTION", "Find intersection of line and arc: return = xla(x, a). Finds the intersection of arc a and line x. Returns two 3D vectors representing the two intersection points."));
            IntellisenseManager.Operators.Add(new MPSyntaxLanguageItem("xll", "Operators", string.Empty, "INTERSECTION", "Find intersection of two lines: return = xll(x1, x2). Finds the intersection of two lines x1 and x2. Returns the intersection point."));
            // xor is the last of the 140 Add calls, after which the method returns. It performs no
            // sorting of its own, so any ordering in the Operators entries added here comes solely
            // from the order in which these lines are written.
            IntellisenseManager.Operators.Add(new MPSyntaxLanguageItem("xor", "Operators", string.Empty, "BITWISE MATH", "Bitwise exclusive OR operator: return = xor(i, j). Compares each bit of two integers i, j and returns a binary integer; for each bit in i and j, if the values of that bit in i and j are different, that bit in the return value = 1, otherwise the return bit = 0. "));
        }
    }
}
