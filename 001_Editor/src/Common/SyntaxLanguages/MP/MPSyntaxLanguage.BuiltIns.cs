/*
 * Registers the built-in string variables of the MP language and starts postblock registration for
 * each machine type, as two private entry points of the partial MPSyntaxLanguage class.
 * BuildAllStrings forwards to BuildSharedStrings, which adds 98 MPSyntaxLanguageItem records to
 * IntellisenseManager.SharedStrings, one per statement. Each record carries a name, the category
 * "Strings", an empty third argument, a group label and a description. BuildAllPostblocks calls
 * five per-machine builders in a fixed sequence. Neither method returns anything. Their only
 * effect is what they add through IntellisenseManager and the builders they call, so the caller
 * decides when and how often the lists are filled.
 */
using System;
using System.Linq;
using CodeExpert.Shared.Debugger;

namespace Editor.Common.SyntaxLanguages.MP
{
	public partial class MPSyntaxLanguage : SyntaxLanguageBase
	{
		/// <summary>
		/// Entry point for string registration. Being private, it can only be reached from code
		/// inside MPSyntaxLanguage, including its other partial declarations. It makes a single
		/// call, so a further group of string items would get its own Build method and a call here
		/// beside BuildSharedStrings.
		/// </summary>
		private void BuildAllStrings()
		{ 
			// Nothing is cleared or checked before this call, so calling BuildAllStrings a second
			// time runs every Add in BuildSharedStrings again.
			BuildSharedStrings();
		}

		/// <summary>
		/// Fills IntellisenseManager.SharedStrings with one record per predefined string variable.
		/// Every call passes the category "Strings" and string.Empty as its third argument; only
		/// the name, the upper-case group label and the description vary. The statements are sorted
		/// by name in ordinal character order, which is why sbufname10$ sits between sbufname1$ and
		/// sbufname2$. Keeping that order makes it easy to check whether a name already exists
		/// before adding a new one.
		/// </summary>
		private void BuildSharedStrings()
		{
			// Single-letter entries use the group ALPHA and the pattern s_<letter>_pre$. This
			// record, for example, pairs the name s_a_pre$ with the description for the A
			// character.
			IntellisenseManager.SharedStrings.Add(new MPSyntaxLanguageItem("s_a_pre$",  "Strings",  string.Empty,  "ALPHA", "String representing A character."));
			// Axis letters come as a pair: s_aaxis_pre$ here, with group PRE-DEFINED ADDRESS,
			// holds the plain label, and s_aaxisi_pre$ on the next line, whose extra i marks it,
			// holds the incremental label. The same pair appears for B, C, X, Y and Z, so an added
			// axis needs both records.
			IntellisenseManager.SharedStrings.Add(new MPSyntaxLanguageItem("s_aaxis_pre$",  "Strings",  string.Empty,  "PRE-DEFINED ADDRESS", "The default label that is applied (\"A\") when a default A-axis component is referenced."));
			IntellisenseManager.SharedStrings.Add(new MPSyntaxLanguageItem("s_aaxisi_pre$",  "Strings",  string.Empty,  "PRE-DEFINED ADDRESS", "The default incremental label that is applied (\"A\") when a default A-axis component is referenced."));
			IntellisenseManager.SharedStrings.Add(new MPSyntaxLanguageItem("s_b_pre$",  "Strings",  string.Empty,  "ALPHA", "String representing B character."));
			IntellisenseManager.SharedStrings.Add(new MPSyntaxLanguageItem("s_baxis_pre$",  "Strings",  string.Empty,  "PRE-DEFINED ADDRESS", "The default label that is applied (\"B\") when a default B-axis component is referenced."));
			IntellisenseManager.SharedStrings.Add(new MPSyntaxLanguageItem("s_baxisi_pre$",  "Strings",  string.Empty,  "PRE-DEFINED ADDRESS", "The default incremental label that is applied (\"B\") when a default B-axis component is referenced."));
			IntellisenseManager.SharedStrings.Add(new MPSyntaxLanguageItem("s_c_pre$",  "Strings",  string.Empty,  "ALPHA", "String representing C character."));
			IntellisenseManager.SharedStrings.Add(new MPSyntaxLanguageItem("s_caxis_pre$",  "Strings",  string.Empty,  "PRE-DEFINED ADDRESS", "The default label that is applied (\"C\") when a default C-axis component is referenced."));
			IntellisenseManager.SharedStrings.Add(new MPSyntaxLanguageItem("s_caxisi_pre$",  "Strings",  string.Empty,  "PRE-DEFINED ADDRESS", "The default incremental label that is applied (\"C\") when a default C-axis component is referenced."));
			// D through W have only the single ALPHA record. Axis-label pairs exist in this list
			// just for A, B, C, X, Y and Z.
			IntellisenseManager.SharedStrings.Add(new MPSyntaxLanguageItem("s_d_pre$",  "Strings",  string.Empty,  "ALPHA", "String representing D character."));
			IntellisenseManager.SharedStrings.Add(new MPSyntaxLanguageItem("s_e_pre$",  "Strings",  string.Empty,  "ALPHA", "String representing E character."));
			IntellisenseManager.SharedStrings.Add(new MPSyntaxLanguageItem("s_f_pre$",  "Strings",  string.Empty,  "ALPHA", "String representing F character."));
			IntellisenseManager.SharedStrings.Add(new MPSyntaxLanguageItem("s_g_pre$",  "Strings",  string.Empty,  "ALPHA", "String representing G character."));
			IntellisenseManager.SharedStrings.Add(new MPSyntaxLanguageItem("s_h_pre$",  "Strings",  string.Empty,  "ALPHA", "String representing H character."));
			IntellisenseManager.SharedStrings.Add(new MPSyntaxLanguageItem("s_i_pre$",  "Strings",  string.Empty,  "ALPHA", "String representing I character."));
			IntellisenseManager.SharedStrings.Add(new MPSyntaxLanguageItem("s_j_pre$",  "Strings",  string.Empty,  "ALPHA", "String representing J character."));
			IntellisenseManager.SharedStrings.Add(new MPSyntaxLanguageItem("s_k_pre$",  "Strings",  string.Empty,  "ALPHA", "String representing K character."));
			IntellisenseManager.SharedStrings.Add(new MPSyntaxLanguageItem("s_l_pre$",  "Strings",  string.Empty,  "ALPHA", "String representing L character."));
			IntellisenseManager.SharedStrings.Add(new MPSyntaxLanguageItem("s_m_pre$",  "Strings",  string.Empty,  "ALPHA", "String representing M character."));
			IntellisenseManager.SharedStrings.Add(new MPSyntaxLanguageItem("s_n_pre$",  "Strings",  string.Empty,  "ALPHA", "String representing N character."));
			IntellisenseManager.SharedStrings.Add(new MPSyntaxLanguageItem("s_o_pre$",  "Strings",  string.Empty,  "ALPHA", "String representing O character."));
			IntellisenseManager.SharedStrings.Add(new MPSyntaxLanguageItem("s_p_pre$",  "Strings",  string.Empty,  "ALPHA", "String representing P character."));
			IntellisenseManager.SharedStrings.Add(new MPSyntaxLanguageItem("s_q_pre$",  "Strings",  string.Empty,  "ALPHA", "String representing Q character."));
			IntellisenseManager.SharedStrings.Add(new MPSyntaxLanguageItem("s_r_pre$",  "Strings",  string.Empty,  "ALPHA", "String representing R character."));
			IntellisenseManager.SharedStrings.Add(new MPSyntaxLanguageItem("s_s_pre$",  "Strings",  string.Empty,  "ALPHA", "String representing S character."));
			// s_space$ breaks the letter pattern but is still grouped as ALPHA. In ordinal order
			// '_' sorts before 'p', so s_s_pre$ precedes it and s_t_pre$ follows it.
			IntellisenseManager.SharedStrings.Add(new MPSyntaxLanguageItem("s_space$",  "Strings",  string.Empty,  "ALPHA", "String representing space character."));
			IntellisenseManager.SharedStrings.Add(new MPSyntaxLanguageItem("s_t_pre$",  "Strings",  string.Empty,  "ALPHA", "String representing T character."));
			IntellisenseManager.SharedStrings.Add(new MPSyntaxLanguageItem("s_u_pre$",  "Strings",  string.Empty,  "ALPHA", "String representing U character."));
			IntellisenseManager.SharedStrings.Add(new MPSyntaxLanguageItem("s_v_pre$",  "Strings",  string.Empty,  "ALPHA", "String representing V character."));
			IntellisenseManager.SharedStrings.Add(new MPSyntaxLanguageItem("s_w_pre$",  "Strings",  string.Empty,  "ALPHA", "String representing W character."));
			IntellisenseManager.SharedStrings.Add(new MPSyntaxLanguageItem("s_x_pre$",  "Strings",  string.Empty,  "ALPHA", "String representing X character."));
			IntellisenseManager.SharedStrings.Add(new MPSyntaxLanguageItem("s_xaxis_pre$",  "Strings",  string.Empty,  "PRE-DEFINED ADDRESS", "The default label that is applied (\"X\") when a default X-axis component is referenced."));
			IntellisenseManager.SharedStrings.Add(new MPSyntaxLanguageItem("s_xaxisi_pre$",  "Strings",  string.Empty,  "PRE-DEFINED ADDRESS", "The default incremental label that is applied (\"X\") when a default X-axis component is referenced."));
			IntellisenseManager.SharedStrings.Add(new MPSyntaxLanguageItem("s_y_pre$",  "Strings",  string.Empty,  "ALPHA", "String representing Y character."));
			IntellisenseManager.SharedStrings.Add(new MPSyntaxLanguageItem("s_yaxis_pre$",  "Strings",  string.Empty,  "PRE-DEFINED ADDRESS", "The default label that is applied (\"Y\") when a default Y-axis component is referenced."));
			IntellisenseManager.SharedStrings.Add(new MPSyntaxLanguageItem("s_yaxisi_pre$",  "Strings",  string.Empty,  "PRE-DEFINED ADDRESS", "The default incrementa label that is applied (\"Y\") when a default Y-axis component is referenced."));
			IntellisenseManager.SharedStrings.Add(new MPSyntaxLanguageItem("s_z_pre$",  "Strings",  string.Empty,  "ALPHA", "String representing Z character."));
			IntellisenseManager.SharedStrings.Add(new MPSyntaxLanguageItem("s_zaxis_pre$",  "Strings",  string.Empty,  "PRE-DEFINED ADDRESS", "The default label that is applied (\"Z\") when a default Z-axis component is referenced."));
			IntellisenseManager.SharedStrings.Add(new MPSyntaxLanguageItem("s_zaxisi_pre$",  "Strings",  string.Empty,  "PRE-DEFINED ADDRESS", "The default incremental label that is applied (\"Z\") when a default Z-axis component is referenced."));
			// Ten BUFFER records, sbufname1$ to sbufname10$, differ only in the number in the name
			// and in the description. Ordinal sorting puts sbufname10$ right after sbufname1$: the
			// character after the 1 is '$' in one name and '0' in the other, and '$' sorts lower.
			IntellisenseManager.SharedStrings.Add(new MPSyntaxLanguageItem("sbufname1$",  "Strings",  string.Empty,  "BUFFER", "Assign the complete file name (drive+path+filename+extension) when opening an existing file as a buffer 1."));
			IntellisenseManager.SharedStrings.Add(new MPSyntaxLanguageItem("sbufname10$",  "Strings",  string.Empty,  "BUFFER", "Assign the complete file name (drive+path+filename+extension) when opening an existing file as a buffer 10."));
			IntellisenseManager.SharedStrings.Add(new MPSyntaxLanguageItem("sbufname2$",  "Strings",  string.Empty,  "BUFFER", "Assign the complete file name (drive+path+filename+extension) when opening an existing file as a buffer 2."));
			IntellisenseManager.SharedStrings.Add(new MPSyntaxLanguageItem("sbufname3$",  "Strings",  string.Empty,  "BUFFER", "Assign the complete file name (drive+path+filename+extension) when opening an existing file as a buffer 3."));
			IntellisenseManager.SharedStrings.Add(new MPSyntaxLanguageItem("sbufname4$",  "Strings",  string.Empty,  "BUFFER", "Assign the complete file name (drive+path+filename+extension) when opening an existing file as a buffer 4."));
			IntellisenseManager.SharedStrings.Add(new MPSyntaxLanguageItem("sbufname5$",  "Strings",  string.Empty,  "BUFFER", "Assign the complete file name (drive+path+filename+extension) when opening an existing file as a buffer 5."));
			IntellisenseManager.SharedStrings.Add(new MPSyntaxLanguageItem("sbufname6$",  "Strings",  string.Empty,  "BUFFER", "Assign the complete file name (drive+path+filename+extension) when opening an existing file as a buffer 6."));
			IntellisenseManager.SharedStrings.Add(new MPSyntaxLanguageItem("sbufname7$",  "Strings",  string.Empty,  "BUFFER", "Assign the complete file name (drive+path+filename+extension) when opening an existing file as a buffer 7."));
			IntellisenseManager.SharedStrings.Add(new MPSyntaxLanguageItem("sbufname8$",  "Strings",  string.Empty,  "BUFFER", "Assign the complete file name (drive+path+filename+extension) when opening an existing file as a buffer 8."));
			IntellisenseManager.SharedStrings.Add(new MPSyntaxLanguageItem("sbufname9$",  "Strings",  string.Empty,  "BUFFER", "Assign the complete file name (drive+path+filename+extension) when opening an existing file as a buffer 9."));
			// scomm$ and scomm0$ are the only records with group COMMENT, so a new comment-related
			// variable would share that label with them.
			IntellisenseManager.SharedStrings.Add(new MPSyntaxLanguageItem("scomm$",  "Strings",  string.Empty,  "COMMENT", "scomm$ is assigned from NCI comment strings, and output is usually buffered (depends on placement of the comment$ command variable)."));
			IntellisenseManager.SharedStrings.Add(new MPSyntaxLanguageItem("scomm0$",  "Strings",  string.Empty,  "COMMENT", "String variable used for direct comment output in pscomm0$. Comment output is not buffered."));
			IntellisenseManager.SharedStrings.Add(new MPSyntaxLanguageItem("scopyfile$",  "Strings",  string.Empty,  "OTHER", "scopyfile$, as the target of a user prompt function, receives the name of any file that the user wants to merge with NC output. Usually used with mergeext$."));
			IntellisenseManager.SharedStrings.Add(new MPSyntaxLanguageItem("sdlm_strsel$",  "Strings",  string.Empty,  "OTHER", "The string variable allows the post writer to define the string select delimiter. Example: the sdlm_strsel$ could be set to '^', then used to search the string: '^M01^M29^M57^^'"));
			// File-stream names form three parallel families of nine records each under group
			// FILENAME: sext…$ for extensions, sname…$ for names and spath…$ for paths. Each
			// family has a bare form plus the suffixes aux, ext, lcc, nc, nci, pst, spg and sub. A
			// new output stream therefore needs one record in each family to keep them matched.
			IntellisenseManager.SharedStrings.Add(new MPSyntaxLanguageItem("sext$",  "Strings",  string.Empty,  "FILENAME", "Pre-defined string variable to hold a file extension string. Not assigned a default value, must be set by the post writer before use."));
			// The description text states the default extension for this stream. It is a fixed
			// literal, so if the default changes, the text must be edited here by hand.
			IntellisenseManager.SharedStrings.Add(new MPSyntaxLanguageItem("sextaux$",  "Strings",  string.Empty,  "FILENAME", "File name extension for the alternate file output stream auxprg$. The string is initialized to .AUX by default, but can be overridden."));
			IntellisenseManager.SharedStrings.Add(new MPSyntaxLanguageItem("sextext$",  "Strings",  string.Empty,  "FILENAME", "File name extension for the alternate file output stream extprg$. The string is initialized to .EXT by default, but can be overridden."));
			IntellisenseManager.SharedStrings.Add(new MPSyntaxLanguageItem("sextlcc$",  "Strings",  string.Empty,  "FILENAME", "File name extension for the alternate file output stream lccprg$. The string is initialized to .LCC by default, but can be overridden."));
			// The nc, nci, pst and spg records describe only what the value is, while the aux,
			// ext, lcc and sub records also state a default.
			IntellisenseManager.SharedStrings.Add(new MPSyntaxLanguageItem("sextnc$",  "Strings",  string.Empty,  "FILENAME", "File name extension for the NC file output stream."));
			IntellisenseManager.SharedStrings.Add(new MPSyntaxLanguageItem("sextnci$",  "Strings",  string.Empty,  "FILENAME", "File name extension for the NCI file."));
			IntellisenseManager.SharedStrings.Add(new MPSyntaxLanguageItem("sextpst$",  "Strings",  string.Empty,  "FILENAME", "File name extension for the post customization file."));
			IntellisenseManager.SharedStrings.Add(new MPSyntaxLanguageItem("sextspg$",  "Strings",  string.Empty,  "FILENAME", "File extension for the automatic subprogram buffer."));
			IntellisenseManager.SharedStrings.Add(new MPSyntaxLanguageItem("sextsub$",  "Strings",  string.Empty,  "FILENAME", "File name extension for the alternate file output stream subprg$. The string is initialized to .SUB by default, but can be overridden."));
			// Backslashes in the example path are doubled because this is a regular, not verbatim,
			// literal. A single backslash before a letter such as P would be an invalid escape and
			// fail to compile; the doubled form displays as one backslash.
			IntellisenseManager.SharedStrings.Add(new MPSyntaxLanguageItem("smc_mcam_dir$",  "Strings",  string.Empty,  "FILENAME", "The folder where Mastercam is installed; for example, 'C:\\Program Files\\mcamX8\\'"));
			IntellisenseManager.SharedStrings.Add(new MPSyntaxLanguageItem("smc_shared_dir$",  "Strings",  string.Empty,  "FILENAME", "The folder that is designated as the Mastercam shared directory; for example, 'C:\\users\\public\\documents\\shared mcamx8\\' "));
			IntellisenseManager.SharedStrings.Add(new MPSyntaxLanguageItem("smc_user_dir$",  "Strings",  string.Empty,  "FILENAME", "The folder that is designated as the Mastercam user directory; for example, 'C:\\Users\\jdoe\\Documents\\my mcamx8\\'"));
			IntellisenseManager.SharedStrings.Add(new MPSyntaxLanguageItem("smcext$",  "Strings",  string.Empty,  "FILENAME", "The file-name extension of the Mastercam file."));
			IntellisenseManager.SharedStrings.Add(new MPSyntaxLanguageItem("smcname$",  "Strings",  string.Empty,  "FILENAME", "The name of the Mastercam file."));
			IntellisenseManager.SharedStrings.Add(new MPSyntaxLanguageItem("smcpath$",  "Strings",  string.Empty,  "FILENAME", "The path of the Mastercam file."));
			IntellisenseManager.SharedStrings.Add(new MPSyntaxLanguageItem("sname$",  "Strings",  string.Empty,  "FILENAME", "Pre-defined string variable to hold a file extension string. Not assigned a default value, must be set by the post writer before use."));
			// The sname…$ family follows the same suffix order as the sext…$ records above and the
			// spath…$ records below, so a missing member is easy to spot by comparing the three
			// blocks.
			IntellisenseManager.SharedStrings.Add(new MPSyntaxLanguageItem("snameaux$",  "Strings",  string.Empty,  "FILENAME", "File name for the alternate file output stream auxprg$. The string is assigned the NCI file name by default, but can be overridden."));
			IntellisenseManager.SharedStrings.Add(new MPSyntaxLanguageItem("snameext$",  "Strings",  string.Empty,  "FILENAME", "File name for the alternate file output stream extprg$. The string is assigned the NCI file name by default, but can be overridden."));
			IntellisenseManager.SharedStrings.Add(new MPSyntaxLanguageItem("snamelcc$",  "Strings",  string.Empty,  "FILENAME", "File name for the alternate file output stream lccprg$. The string is assigned the NCI file name by default, but can be overridden."));
			IntellisenseManager.SharedStrings.Add(new MPSyntaxLanguageItem("snamenc$",  "Strings",  string.Empty,  "FILENAME", "File name for the NC file output stream."));
			IntellisenseManager.SharedStrings.Add(new MPSyntaxLanguageItem("snamenci$",  "Strings",  string.Empty,  "FILENAME", "File name for the NCI file."));
			IntellisenseManager.SharedStrings.Add(new MPSyntaxLanguageItem("snamepst$",  "Strings",  string.Empty,  "FILENAME", "File name for the post customization file."));
			IntellisenseManager.SharedStrings.Add(new MPSyntaxLanguageItem("snamespg$",  "Strings",  string.Empty,  "FILENAME", "File name for the automatic subprogram buffer."));
			IntellisenseManager.SharedStrings.Add(new MPSyntaxLanguageItem("snamesub$",  "Strings",  string.Empty,  "FILENAME", "File name for the alternate file output stream subprg$. The string is assigned the NCI file name by default, but can be overridden."));
			// sparameter$ and suser_label$ are the only records with group PARAMETER. The number
			// ranges in their descriptions are display text only and are not checked by this code.
			IntellisenseManager.SharedStrings.Add(new MPSyntaxLanguageItem("sparameter$",  "Strings",  string.Empty,  "PARAMETER", "Holds the parameter string for each parameter number processed during the parameter read loop. Parameter numbers are 10000-49999."));
			IntellisenseManager.SharedStrings.Add(new MPSyntaxLanguageItem("spath$",  "Strings",  string.Empty,  "FILENAME", "Pre-defined string variable to hold a file extension string. Not assigned a default value, must be set by the post writer before use."));
			// Like the sext…$ and sname…$ records, the spath…$ descriptions that give a default
			// directory are fixed literals and change only when edited here.
			IntellisenseManager.SharedStrings.Add(new MPSyntaxLanguageItem("spathaux$",  "Strings",  string.Empty,  "FILENAME", "File path (drive and directories) for the alternate file output stream auxprg$. The string is assigned the main Mastercam directory by default, but can be overridden."));
			IntellisenseManager.SharedStrings.Add(new MPSyntaxLanguageItem("spathext$",  "Strings",  string.Empty,  "FILENAME", "File path (drive and directories) for the alternate file output stream extprg$. The string is assigned the main Mastercam directory by default, but can be overridden."));
			IntellisenseManager.SharedStrings.Add(new MPSyntaxLanguageItem("spathlcc$",  "Strings",  string.Empty,  "FILENAME", "File path (drive and directories) for the alternate file output stream lccprg$. The string is assigned the main Mastercam directory by default, but can be overridden."));
			IntellisenseManager.SharedStrings.Add(new MPSyntaxLanguageItem("spathnc$",  "Strings",  string.Empty,  "FILENAME", "File path for the NC file output stream."));
			IntellisenseManager.SharedStrings.Add(new MPSyntaxLanguageItem("spathnci$",  "Strings",  string.Empty,  "FILENAME", "File path for the NCI file."));
			IntellisenseManager.SharedStrings.Add(new MPSyntaxLanguageItem("spathpst$",  "Strings",  string.Empty,  "FILENAME", "File path for the post customization file."));
			IntellisenseManager.SharedStrings.Add(new MPSyntaxLanguageItem("spathspg$",  "Strings",  string.Empty,  "FILENAME", "File path for the automatic subprogram buffer."));
			IntellisenseManager.SharedStrings.Add(new MPSyntaxLanguageItem("spathsub$",  "Strings",  string.Empty,  "FILENAME", "File path (drive and directories) for the alternate file output stream subprg$. The string is assigned the main Mastercam directory by default, but can be overridden."));
			// spost_arg_0$ to spost_arg_2$ share one description word for word and differ only in
			// the final digit of the name. A fourth argument slot would be another copy of this
			// statement with the next digit.
			IntellisenseManager.SharedStrings.Add(new MPSyntaxLanguageItem("spost_arg_0$",  "Strings",  string.Empty,  "OTHER", "This string is a return argument from an external dll. Used to hold return values from the post_args[ ] array."));
			IntellisenseManager.SharedStrings.Add(new MPSyntaxLanguageItem("spost_arg_1$",  "Strings",  string.Empty,  "OTHER", "This string is a return argument from an external dll. Used to hold return values from the post_args[ ] array."));
			IntellisenseManager.SharedStrings.Add(new MPSyntaxLanguageItem("spost_arg_2$",  "Strings",  string.Empty,  "OTHER", "This string is a return argument from an external dll. Used to hold return values from the post_args[ ] array."));
			// The group label is set per record rather than taken from the name prefix: strtool$
			// and stck_matl$ are grouped as FILENAME even though their names hold no file-stream
			// suffix.
			IntellisenseManager.SharedStrings.Add(new MPSyntaxLanguageItem("sprogname$",  "Strings",  string.Empty,  "FILENAME", "This string variable outputs the NC file name as typed or upper case, depending on the value set for the numeric variable progname$."));
			IntellisenseManager.SharedStrings.Add(new MPSyntaxLanguageItem("stck_matl$",  "Strings",  string.Empty,  "FILENAME", "Holds the name of the material selected in the Tool Settings tab of the Machine Group Properties."));
			IntellisenseManager.SharedStrings.Add(new MPSyntaxLanguageItem("strtool$",  "Strings",  string.Empty,  "FILENAME", "Holds the tool description string entered in the Define Tool parameters tab."));
			IntellisenseManager.SharedStrings.Add(new MPSyntaxLanguageItem("strtoolext$",  "Strings",  string.Empty,  "FILENAME", "Holds the extension of the tool file for the current operation being processed."));
			IntellisenseManager.SharedStrings.Add(new MPSyntaxLanguageItem("strtoolpath$",  "Strings",  string.Empty,  "FILENAME", "Holds the path, name, and extension of the tool file for the current operation being processed."));
			IntellisenseManager.SharedStrings.Add(new MPSyntaxLanguageItem("suser_label$",  "Strings",  string.Empty,  "PARAMETER", "The name of the component (parameter 5 from 20600 line) or axis combination (parameter 4 from 20601 line)"));
			// sx_nci_default$ and sx_support_mc$ close the list under group OTHER, the same label
			// used for scopyfile$, sdlm_strsel$ and the spost_arg records.
			IntellisenseManager.SharedStrings.Add(new MPSyntaxLanguageItem("sx_nci_default$",  "Strings",  string.Empty,  "OTHER", "The string variable for wire processing to allow/disallow support for specific wire control models. Used with the numeric variable controldefault$."));
			// This is the last record of the list. A new entry that sorts after sx_support_mc$ in
			// ordinal order goes below it; any other goes at its sorted place above.
			IntellisenseManager.SharedStrings.Add(new MPSyntaxLanguageItem("sx_support_mc$",  "Strings",  string.Empty,  "OTHER", "The string variable is initialized by the post writer to enable Probing or POCO support. String value must match value in post header line."));

		}

		/// <summary>
		/// Starts postblock registration for each machine type. The five builders run one after
		/// another in the order mill, mill-turn, router, lathe, wire. The method adds nothing
		/// itself, and if one builder throws, the ones after it do not run.
		/// </summary>
		private void BuildAllPostblocks()
		{ 
			// Mill runs first and wire last. A sixth machine type would get its own builder and
			// one more call in this sequence.
			BuildMillPostblocks();
			BuildMillTurnPostblocks();
			BuildRouterPostblocks();
			BuildLathePostblocks();
			BuildWirePostblocks();
		}
	}
}
