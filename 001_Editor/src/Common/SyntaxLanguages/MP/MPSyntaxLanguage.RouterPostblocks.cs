/*
 * Fills the router postblock list that intellisense uses for the macro-programmer syntax language.
 * A single private method appends one MPSyntaxLanguageItem per postblock name to the
 * RouterPostblocks collection reached through IntellisenseManager. Each item is built from five
 * strings: the postblock name ending in $, the label "Router", an empty string, a category such as
 * DRILL or TOOLCHANGE/EOF, and a description. The collection is shared state held by
 * IntellisenseManager, and this method only writes to it. Nothing here reads the entries back,
 * sorts them or checks for an existing name before adding.
 */
using CodeExpert.Shared.Debugger;

#region


#endregion

namespace Editor.Common.SyntaxLanguages.MP
{
    /// <summary>
    ///     Part of the language (router postblock items for the macro programmer)
    /// </summary>
    public partial class MPSyntaxLanguage : SyntaxLanguageBase
    {
        #region Methods

        #region General

        /// <summary>
        ///     Builds the router postblock items onto the IntellisenseManager collection.
        /// </summary>
        private void BuildRouterPostblocks()
        {
            // Every call in this method passes "Router" as the second argument and an empty string
            // as the third, so only the name, category and description vary. To add a postblock,
            // copy one call and change those three values, keeping the trailing $ that every name
            // here carries. RouterPostblocks must already exist when this runs, because calling
            // Add through a null reference throws NullReferenceException. The method adds 138
            // items in total, 26 m-prefixed ones first and then 112 p-prefixed ones.
            IntellisenseManager.RouterPostblocks.Add(new MPSyntaxLanguageItem("mbore1$", "Router", "", "DRILL",
                "Define canned drill cycle (feed in, dwell, feed out). Used for non-lathe toolpaths."));
            // A name with the _2 suffix always directly follows its base cycle and shares its
            // DRILL category. For example, mbore1$ is added and then mbore1_2$. The _2 entries for
            // the built-in cycles all carry one identical description text naming NCI Gcode 81, so
            // within that set the name alone tells them apart.
            IntellisenseManager.RouterPostblocks.Add(new MPSyntaxLanguageItem("mbore1_2$", "Router", "", "DRILL",
                "Drill additional points with the drill cycle established with define drill cycle (NCI Gcode 81). Used for non-lathe toolpaths."));
            // The text here (feed in, dwell, stop spindle, rapid out) is identical to the text of
            // mmisc1$ below. In the same way, mdrill$ reads the same as mmisc2$, so entries with
            // equal descriptions differ only by name and must be edited separately.
            IntellisenseManager.RouterPostblocks.Add(new MPSyntaxLanguageItem("mbore2$", "Router", "", "DRILL",
                "Define canned drill cycle (feed in, dwell, stop spindle, rapid out). Used for non-lathe toolpaths."));
            IntellisenseManager.RouterPostblocks.Add(new MPSyntaxLanguageItem("mbore2_2$", "Router", "", "DRILL",
                "Drill additional points with the drill cycle established with define drill cycle (NCI Gcode 81). Used for non-lathe toolpaths."));
            // The ellipsis at the end of the cycle list is literal text inside the string and is
            // passed through unchanged as part of the description.
            IntellisenseManager.RouterPostblocks.Add(new MPSyntaxLanguageItem("mchpbrk$", "Router", "", "DRILL",
                "Define canned drill cycle (feed in, dwell, rapid to retract, rapid to clearance...). Used for non-lathe toolpaths."));
            IntellisenseManager.RouterPostblocks.Add(new MPSyntaxLanguageItem("mchpbrk_2$", "Router", "", "DRILL",
                "Drill additional points with the drill cycle established with define drill cycle (NCI Gcode 81). Used for non-lathe toolpaths."));
            // The " // " sequences inside this description are characters of the string literal,
            // not C# comments. They separate the Gcode 2 and Gcode 3 cases inside one line of
            // text. pcir$, mtoolend$, ptoolend$ and pdrlcst_2$ use the same separator, so removing
            // it changes the shown text, not the code.
            IntellisenseManager.RouterPostblocks.Add(new MPSyntaxLanguageItem("mcir$", "Router", "", "ARC",
                "Postblock call to output the circular move, where: // NCI Gcode 2: Arc move clockwise // NCI Gcode 3: Arc move counterclockwise. Used for non-lathe toolpaths."));
            IntellisenseManager.RouterPostblocks.Add(new MPSyntaxLanguageItem("mdrill$", "Router", "", "DRILL",
                "Define canned drill cycle (feed in, dwell, rapid out). Used for non-lathe toolpaths."));
            IntellisenseManager.RouterPostblocks.Add(new MPSyntaxLanguageItem("mdrill_2$", "Router", "", "DRILL",
                "Drill additional points with the drill cycle established with define drill cycle (NCI Gcode 81). Used for non-lathe toolpaths."));
            // meof$ and meof0$ are given word-for-word the same description. Their p-prefixed
            // counterparts differ: peof0$ adds the sentence about a zero tool number, and the
            // m-prefixed pair does not. msof$ and msof0$ below follow the same pattern.
            IntellisenseManager.RouterPostblocks.Add(new MPSyntaxLanguageItem("meof$", "Router", "", "TOOLCHANGE/EOF",
                "Postblock call for the end-of-file. Used to generate the rapid return to home position and the end of NC file codes. Used for non-lathe toolpaths."));
            IntellisenseManager.RouterPostblocks.Add(new MPSyntaxLanguageItem("meof0$", "Router", "", "TOOLCHANGE/EOF",
                "Postblock call for the end-of-file. Used to generate the rapid return to home position and the end of NC file codes. Used for non-lathe toolpaths."));
            // Each m-prefixed entry has a p-prefixed counterpart later in this method with the
            // same category. Apart from meof0$ and msof0$, the counterpart's description is the
            // same text without the trailing sentence about non-lathe toolpaths. For example,
            // mlin$ here has plin$ under LINEAR/ROTARY with "Linear move at feed rate." Changing
            // one side of such a pair leaves the other as it was unless both calls are edited.
            IntellisenseManager.RouterPostblocks.Add(new MPSyntaxLanguageItem("mlin$", "Router", "", "LINEAR/ROTARY",
                "Linear move at feed rate. Used for non-lathe toolpaths."));
            IntellisenseManager.RouterPostblocks.Add(new MPSyntaxLanguageItem("mmisc1$", "Router", "", "DRILL",
                "Define canned drill cycle (feed in, dwell, stop spindle, rapid out). Used for non-lathe toolpaths."));
            IntellisenseManager.RouterPostblocks.Add(new MPSyntaxLanguageItem("mmisc1_2$", "Router", "", "DRILL",
                "Drill additional points with the drill cycle established with define drill cycle (NCI Gcode 81). Used for non-lathe toolpaths."));
            IntellisenseManager.RouterPostblocks.Add(new MPSyntaxLanguageItem("mmisc2$", "Router", "", "DRILL",
                "Define canned drill cycle (feed in, dwell, rapid out). Used for non-lathe toolpaths."));
            IntellisenseManager.RouterPostblocks.Add(new MPSyntaxLanguageItem("mmisc2_2$", "Router", "", "DRILL",
                "Drill additional points with the drill cycle established with define drill cycle (NCI Gcode 81). Used for non-lathe toolpaths."));
            // The Add calls run strictly in the order written, and nothing in this method reorders
            // them. The m-prefixed group ends with mtoolend$ before the p-prefixed group begins
            // with pblockdrl$.
            IntellisenseManager.RouterPostblocks.Add(new MPSyntaxLanguageItem("mpeck$", "Router", "", "DRILL",
                "Define canned drill cycle (feed in, dwell, rapid reference, rapid clearance, feed in...). Used for non-lathe toolpaths."));
            IntellisenseManager.RouterPostblocks.Add(new MPSyntaxLanguageItem("mpeck_2$", "Router", "", "DRILL",
                "Drill additional points with the drill cycle established with define drill cycle (NCI Gcode 81). Used for non-lathe toolpaths."));
            // Feed-rate and rapid-rate linear moves share the LINEAR/ROTARY category. The Z-only
            // entries pz$ and pzrapid$ at the end of the method use it too, so the category does
            // not separate feed from rapid.
            IntellisenseManager.RouterPostblocks.Add(new MPSyntaxLanguageItem("mrapid$", "Router", "", "LINEAR/ROTARY",
                "Linear move at rapid rate. Used for non-lathe toolpaths."));
            IntellisenseManager.RouterPostblocks.Add(new MPSyntaxLanguageItem("msof$", "Router", "", "TOOLCHANGE/EOF",
                "Postblock call for the start-of-file tool change. Used to perform the first tool change and rapid position. Used for non-lathe toolpaths."));
            IntellisenseManager.RouterPostblocks.Add(new MPSyntaxLanguageItem("msof0$", "Router", "", "TOOLCHANGE/EOF",
                "Postblock call for the start-of-file tool change. Used to perform the first tool change and rapid position. Used for non-lathe toolpaths."));
            IntellisenseManager.RouterPostblocks.Add(new MPSyntaxLanguageItem("mtap$", "Router", "", "DRILL",
                "Define canned drill cycle (feed in, dwell, spindle reverse, feed out). Used for non-lathe toolpaths."));
            IntellisenseManager.RouterPostblocks.Add(new MPSyntaxLanguageItem("mtap_2$", "Router", "", "DRILL",
                "Drill additional points with the drill cycle established with define drill cycle (NCI Gcode 81). Used for non-lathe toolpaths."));
            // The whole description is one string literal on a single source line. Its length
            // matters only to how the text is displayed, not to how the item is built.
            IntellisenseManager.RouterPostblocks.Add(new MPSyntaxLanguageItem("mtlchg$", "Router", "", "TOOLCHANGE/EOF",
                "Postblock call for an actual tool change. Used to perform the tool change and rapid position. Used for non-lathe toolpaths."));
            IntellisenseManager.RouterPostblocks.Add(new MPSyntaxLanguageItem("mtlchg0$", "Router", "", "TOOLCHANGE/EOF",
                "Postblock call for a null tool change. Null tool changes occur when moving from one chain to another. The tool number does not change but tool planes, work offsets, subprograms or spindle speeds may be different. Used for non-lathe toolpaths."));
            // mtoolend$ and ptoolend$ carry the same routing text, which states which of the
            // toolend postblocks is called for each posttype value. Reading either entry gives the
            // whole rule. If the rule text changes, both literals need the edit.
            IntellisenseManager.RouterPostblocks.Add(new MPSyntaxLanguageItem("mtoolend$", "Router", "", "TOOLCHANGE/EOF",
                "The 1011 NCI Gcode is the first NCI line that starts the tool change series of NCI lines. This call is performed before any values are passed from the Miscellaneous Reals to output NC code to end the prior tool. // posttype = 1 and mtoolend, call postblock mtoolend // posttype = 2 and ltoolend, call postblock ltoolend // Otherwise, call postblock ptoolend. Used for non-lathe toolpaths."));
            // This description names the variables bdrl_x2$, bdrl_y2$ and bdrl_z2$ only inside its
            // text. They are not added as items by this method, which adds postblock names only.
            IntellisenseManager.RouterPostblocks.Add(new MPSyntaxLanguageItem("pblockdrl$", "Router", "", "DRILL",
                "Used to capture the drill positions from NCI gcode 83 data. These positions are passed in the variables bdrl_x2$, bdrl_y2$, and bdrl_z2$; this postblock is called on each line. Block drill executes the drill cycle after the last position has been read."));
            IntellisenseManager.RouterPostblocks.Add(new MPSyntaxLanguageItem("pbore1$", "Router", "", "DRILL",
                "Define canned drill cycle (feed in, dwell, feed out)."));
            IntellisenseManager.RouterPostblocks.Add(new MPSyntaxLanguageItem("pbore1_2$", "Router", "", "DRILL",
                "Drill additional points with the drill cycle established with define drill cycle (NCI Gcode 81)."));
            IntellisenseManager.RouterPostblocks.Add(new MPSyntaxLanguageItem("pbore2$", "Router", "", "DRILL",
                "Define canned drill cycle (feed in, dwell, stop spindle, rapid out)."));
            IntellisenseManager.RouterPostblocks.Add(new MPSyntaxLanguageItem("pbore2_2$", "Router", "", "DRILL",
                "Drill additional points with the drill cycle established with define drill cycle (NCI Gcode 81)."));
            // pbreaks_in$ and pbreaks_out$ are the only two entries in the SPECIAL CYCLES
            // category. The call wraps the category and description onto the next line, which is
            // formatting only and does not change the arguments.
            IntellisenseManager.RouterPostblocks.Add(new MPSyntaxLanguageItem("pbreaks_in$", "Router", "",
                "SPECIAL CYCLES", "[Reserved for future use]."));
            IntellisenseManager.RouterPostblocks.Add(new MPSyntaxLanguageItem("pbreaks_out$", "Router", "",
                "SPECIAL CYCLES", "[Reserved for future use]."));
            // This is the only CUTTER COMPENSATION entry. Its description marks it obsolete as
            // "OBSOLETE, Gcode 1004" rather than the bare "OBSOLETE" used elsewhere. A search for
            // items whose description equals "OBSOLETE" would therefore not match it.
            IntellisenseManager.RouterPostblocks.Add(new MPSyntaxLanguageItem("pcancelcc$", "Router", "",
                "CUTTER COMPENSATION", "Cancel cutter compensation postblock. OBSOLETE, Gcode 1004"));
            IntellisenseManager.RouterPostblocks.Add(new MPSyntaxLanguageItem("pcanceldc$", "Router", "", "DRILL",
                "Cancel canned drill cycle."));
            IntellisenseManager.RouterPostblocks.Add(new MPSyntaxLanguageItem("pchpbrk$", "Router", "", "DRILL",
                "Define canned drill cycle (feed in, dwell, rapid to retract, rapid to clearance...)."));
            IntellisenseManager.RouterPostblocks.Add(new MPSyntaxLanguageItem("pchpbrk_2$", "Router", "", "DRILL",
                "Drill additional points with the drill cycle established with define drill cycle (NCI Gcode 81)."));
            // According to the descriptions, arc handling runs in three stages. pcir0$ lets
            // circular NCI data be changed before the normal calls, pcir$ outputs the move, and
            // pcir_end$ runs after all pcir calls. plin0$/plin$/plin_end$ and pmx0$/pmx$/pmx_end$
            // follow the same pattern. For drilling, pdrill0$ comes before the cycle postblocks
            // and pdrl_end$ after them.
            IntellisenseManager.RouterPostblocks.Add(new MPSyntaxLanguageItem("pcir$", "Router", "", "ARC",
                "Postblock call to output the circular move, where: // NCI Gcode 2: Arc move clockwise // NCI Gcode 3: Arc move counterclockwise."));
            IntellisenseManager.RouterPostblocks.Add(new MPSyntaxLanguageItem("pcir_end$", "Router", "", "ARC",
                "This postblock is called after all calls to pcir are completed."));
            IntellisenseManager.RouterPostblocks.Add(new MPSyntaxLanguageItem("pcir0$", "Router", "", "ARC",
                "This postblock allows manipulation of circular motion NCI data prior to the normal postblock calls for circular moves."));
            // Entries marked OBSOLETE are added exactly like the others, with their normal
            // category (ARC here). The description text is the only thing that marks their status,
            // so code that wants to treat them differently has to test that string.
            IntellisenseManager.RouterPostblocks.Add(new MPSyntaxLanguageItem("pcir1$", "Router", "", "ARC",
                "OBSOLETE"));
            IntellisenseManager.RouterPostblocks.Add(new MPSyntaxLanguageItem("pcir2$", "Router", "", "ARC",
                "OBSOLETE"));
            IntellisenseManager.RouterPostblocks.Add(new MPSyntaxLanguageItem("pcir3$", "Router", "", "ARC",
                "OBSOLETE"));
            // The COMMENT entries form a loop described by their texts. pcomment0$ is called for
            // each comment read, with the string in scomm0$. pcomment$ outputs it, and
            // pcomment_end$ follows the loop and resets comm_cnt$ to zero. pscomm0$, further down,
            // is the variant without buffering.
            IntellisenseManager.RouterPostblocks.Add(new MPSyntaxLanguageItem("pcomment$", "Router", "", "COMMENT",
                "Postblock call for NC output of NCI file comments. If the command variable comment$ is in the post customization file, comments before the tool change in the NCI file are buffered for output at the command word."));
            IntellisenseManager.RouterPostblocks.Add(new MPSyntaxLanguageItem("pcomment_999$", "Router", "", "COMMENT",
                "Called at the NCI 999 line for probing and manual entry operations."));
            IntellisenseManager.RouterPostblocks.Add(new MPSyntaxLanguageItem("pcomment_end$", "Router", "", "COMMENT",
                "This postblock is called after the comment output loop (calls to the pcomment postblock). The comm_cnt$ variable is reset to zero on this call."));
            // The category argument wraps onto the next line here. The values passed are the same
            // five-argument pattern as every other call.
            IntellisenseManager.RouterPostblocks.Add(new MPSyntaxLanguageItem("pcomment_probe$", "Router", "",
                "COMMENT", "Output postblock for Renishaw probe data."));
            IntellisenseManager.RouterPostblocks.Add(new MPSyntaxLanguageItem("pcomment0$", "Router", "", "COMMENT",
                "This postblock is called every time a comment is read in from the NCI file. This allows the post to examine NCI comments and the actual comment string, which is passed in the pre-defined string variable scomm0$. You can also examine the value in the variable comm_cnt$."));
            IntellisenseManager.RouterPostblocks.Add(new MPSyntaxLanguageItem("pdrill$", "Router", "", "DRILL",
                "Define canned drill cycle (feed in, dwell, rapid out)."));
            IntellisenseManager.RouterPostblocks.Add(new MPSyntaxLanguageItem("pdrill_2$", "Router", "", "DRILL",
                "Drill additional points with the drill cycle established with define drill cycle (NCI Gcode 81)."));
            // pdrill0$ is the DRILL entry whose text places it before the normal drilling output,
            // whether that output is canned or long code. The base cycle postblocks and their _2
            // variants then follow.
            IntellisenseManager.RouterPostblocks.Add(new MPSyntaxLanguageItem("pdrill0$", "Router", "", "DRILL",
                "This postblock allows manipulation of drill cycle NCI data prior to the normal postblock calls for drilling output (canned or long code)."));
            // pdrill3$, pdrill30$, pdrill5$ and pdrill50$ are the four DRILL entries whose
            // description is the bare word OBSOLETE. They keep the DRILL category like the active
            // cycles.
            IntellisenseManager.RouterPostblocks.Add(new MPSyntaxLanguageItem("pdrill3$", "Router", "", "DRILL",
                "OBSOLETE"));
            IntellisenseManager.RouterPostblocks.Add(new MPSyntaxLanguageItem("pdrill30$", "Router", "", "DRILL",
                "OBSOLETE"));
            IntellisenseManager.RouterPostblocks.Add(new MPSyntaxLanguageItem("pdrill5$", "Router", "", "DRILL",
                "OBSOLETE"));
            IntellisenseManager.RouterPostblocks.Add(new MPSyntaxLanguageItem("pdrill50$", "Router", "", "DRILL",
                "OBSOLETE"));
            IntellisenseManager.RouterPostblocks.Add(new MPSyntaxLanguageItem("pdrl_end$", "Router", "", "DRILL",
                "This postblock is called after all calls to the active canned cycle postblock are completed."));
            // pdrlcst$ is the custom cycle. Unlike the built-in _2 entries, its pdrlcst_2$ partner
            // uses its own text about custom canned drill cycles, with the literal " // "
            // separator before the Gcode reference.
            IntellisenseManager.RouterPostblocks.Add(new MPSyntaxLanguageItem("pdrlcst$", "Router", "", "DRILL",
                "Define custom canned drill cycle."));
            IntellisenseManager.RouterPostblocks.Add(new MPSyntaxLanguageItem("pdrlcst_2$", "Router", "", "DRILL",
                "Drill additional points with the custom canned drill cycles // (NCI Gcode 81)."));
            // PARAMETER holds exactly four entries: pdump$, pmachineinfo$, pnci20000$ and
            // pparameter$. Of these, pdump$ is tied to query functions in parameter dump mode.
            IntellisenseManager.RouterPostblocks.Add(new MPSyntaxLanguageItem("pdump$", "Router", "", "PARAMETER",
                "Called by query functions in parameter dump mode."));
            // pdwl_spd$ is the only entry in the SPINDLE category. Dwell and spindle speed or
            // direction changes are grouped in this one postblock.
            IntellisenseManager.RouterPostblocks.Add(new MPSyntaxLanguageItem("pdwl_spd$", "Router", "", "SPINDLE",
                "Output dwell, spindle speed and direction changes."));
            // End-of-file handling spans three entries. peof00$ lets data be changed before the
            // end-of-file calls, peof$ is the normal one, and peof0$ applies only with a zero tool
            // number. The start-of-file set (psof00$, psof$, psof0$) mirrors this.
            IntellisenseManager.RouterPostblocks.Add(new MPSyntaxLanguageItem("peof$", "Router", "", "TOOLCHANGE/EOF",
                "Postblock call for the end-of-file. Used to generate the rapid return to home position and the end of NC file codes."));
            IntellisenseManager.RouterPostblocks.Add(new MPSyntaxLanguageItem("peof0$", "Router", "", "TOOLCHANGE/EOF",
                "Postblock call for the end-of-file. Used to generate the rapid return to home position and the end of NC file codes. Only with zero tool number."));
            IntellisenseManager.RouterPostblocks.Add(new MPSyntaxLanguageItem("peof00$", "Router", "", "TOOLCHANGE/EOF",
                "Allow manipulation of data before calls to end-of-file postblocks."));
            // PRE/POST PROCESS contains pheader$, ppost$, pprep$ and pq$. By their texts, pheader$
            // writes the start of the NC program and ppost$ works on the output files after
            // posting.
            IntellisenseManager.RouterPostblocks.Add(new MPSyntaxLanguageItem("pheader$", "Router", "",
                "PRE/POST PROCESS",
                "Write the beginning of the NC program. Normally, the beginning of the tape or file header is coded in this postblock."));
            IntellisenseManager.RouterPostblocks.Add(new MPSyntaxLanguageItem("plin$", "Router", "", "LINEAR/ROTARY",
                "Linear move at feed rate."));
            IntellisenseManager.RouterPostblocks.Add(new MPSyntaxLanguageItem("plin_end$", "Router", "", "LINEAR/ROTARY",
                "This postblock is called after all calls to plin are completed."));
            IntellisenseManager.RouterPostblocks.Add(new MPSyntaxLanguageItem("plin0$", "Router", "", "LINEAR/ROTARY",
                "This postblock allows manipulation of linear motion NCI data prior to the normal postblock calls for linear moves."));
            IntellisenseManager.RouterPostblocks.Add(new MPSyntaxLanguageItem("plin1$", "Router", "", "LINEAR/ROTARY",
                "OBSOLETE"));
            IntellisenseManager.RouterPostblocks.Add(new MPSyntaxLanguageItem("plin2$", "Router", "", "LINEAR/ROTARY",
                "OBSOLETE"));
            IntellisenseManager.RouterPostblocks.Add(new MPSyntaxLanguageItem("plin3$", "Router", "", "LINEAR/ROTARY",
                "OBSOLETE"));
            // This text ties pmachineinfo$ to the rd_md$, rd_cd$ and rd_tlpathgrp$ commands. Those
            // command names appear only inside the description and are not added as items.
            IntellisenseManager.RouterPostblocks.Add(new MPSyntaxLanguageItem("pmachineinfo$", "Router", "", "PARAMETER",
                "Used to read parameters from machine definition, control definition, or machine group properties. Called automatically with rd_md$, rd_cd$, or rd_tlpathgrp$ commands."));
            // pmat$ opens the VECTOR category but is marked OBSOLETE. prot$, prot0$, protofs$,
            // ptplane$, pmx1$ and pmx2$ are the other obsolete VECTOR entries.
            IntellisenseManager.RouterPostblocks.Add(new MPSyntaxLanguageItem("pmat$", "Router", "", "VECTOR",
                "OBSOLETE"));
            IntellisenseManager.RouterPostblocks.Add(new MPSyntaxLanguageItem("pmisc1$", "Router", "", "DRILL",
                "Define canned drill cycle (feed in, dwell, stop spindle, rapid out)."));
            IntellisenseManager.RouterPostblocks.Add(new MPSyntaxLanguageItem("pmisc1_2$", "Router", "", "DRILL",
                "Drill additional points with the drill cycle established with define drill cycle (NCI Gcode 81)."));
            IntellisenseManager.RouterPostblocks.Add(new MPSyntaxLanguageItem("pmisc2$", "Router", "", "DRILL",
                "Define canned drill cycle (feed in, dwell, rapid out)."));
            IntellisenseManager.RouterPostblocks.Add(new MPSyntaxLanguageItem("pmisc2_2$", "Router", "", "DRILL",
                "Drill additional points with the drill cycle established with define drill cycle (NCI Gcode 81)."));
            // The MISC entries name their NCI line in the text: pmiscreal$ with 1011, pmiscint$
            // with 1012 and pmiscparam$ with 1013. ptransint$ (1032) and ptransreal$ (1033) later
            // in the method also use MISC.
            IntellisenseManager.RouterPostblocks.Add(new MPSyntaxLanguageItem("pmiscint$", "Router", "", "MISC",
                "Access miscellaneous integers (Gcode 1012)."));
            IntellisenseManager.RouterPostblocks.Add(new MPSyntaxLanguageItem("pmiscparam$", "Router", "", "MISC",
                "Access miscellaneous parameters (Gcode 1013)."));
            IntellisenseManager.RouterPostblocks.Add(new MPSyntaxLanguageItem("pmiscreal$", "Router", "", "MISC",
                "Access miscellaneous reals (Gcode 1011)."));
            // pmx$ is tied to NCI Gcode 11. pmx0$ is where 5-axis and tool plane data can be
            // customised before it, and pmx_end$ runs after the pmx call.
            IntellisenseManager.RouterPostblocks.Add(new MPSyntaxLanguageItem("pmx$", "Router", "", "VECTOR",
                "The postblock is for 5-axis NC output specific to the NCI Gcode 11."));
            IntellisenseManager.RouterPostblocks.Add(new MPSyntaxLanguageItem("pmx_end$", "Router", "", "VECTOR",
                "This postblock is called after the call to pmx is completed."));
            IntellisenseManager.RouterPostblocks.Add(new MPSyntaxLanguageItem("pmx0$", "Router", "", "VECTOR",
                "The purpose of this postblock is to allow calculations and customization in the post customization file of 5 axis and tool plane NCI data."));
            IntellisenseManager.RouterPostblocks.Add(new MPSyntaxLanguageItem("pmx1$", "Router", "", "VECTOR",
                "OBSOLETE"));
            IntellisenseManager.RouterPostblocks.Add(new MPSyntaxLanguageItem("pmx2$", "Router", "", "VECTOR",
                "OBSOLETE"));
            // pnci20000$ is filed under PARAMETER although its text is about buffered comments.
            // The category value decides its grouping, not the text.
            IntellisenseManager.RouterPostblocks.Add(new MPSyntaxLanguageItem("pnci20000$", "Router", "", "PARAMETER",
                "Allow access to buffered comments from the 20000s NCI lines"));
            IntellisenseManager.RouterPostblocks.Add(new MPSyntaxLanguageItem("pparameter$", "Router", "", "PARAMETER",
                "The purpose of this postblock is to allow the operation and tool parameters to be captured during the normal processing of the NCI file."));
            IntellisenseManager.RouterPostblocks.Add(new MPSyntaxLanguageItem("ppeck$", "Router", "", "DRILL",
                "Define canned drill cycle (feed in, dwell, rapid reference, rapid clearance, feed in...)."));
            IntellisenseManager.RouterPostblocks.Add(new MPSyntaxLanguageItem("ppeck_2$", "Router", "", "DRILL",
                "Drill additional points with the drill cycle established with define drill cycle (NCI Gcode 81)."));
            IntellisenseManager.RouterPostblocks.Add(new MPSyntaxLanguageItem("ppost$", "Router", "",
                "PRE/POST PROCESS",
                "This postblock is used to process the NC output files after the normal posting process is complete. Files can be renamed, opened, and modified by the post writer."));
            // pprep$ and pq$ share most of their wording. Only pprep$ adds that it runs before the
            // NCI and NC files are opened and that no NC output is allowed, so the restriction is
            // stated for pprep$ alone. The double hyphen is literal text.
            IntellisenseManager.RouterPostblocks.Add(new MPSyntaxLanguageItem("pprep$", "Router", "", "PRE/POST PROCESS",
                "This postblock is used to manipulate any post variables after the post customization file has been parsed and the variable initializations are complete. This is called before the NCI and NC files are opened--no NC output is allowed!"));
            IntellisenseManager.RouterPostblocks.Add(new MPSyntaxLanguageItem("pq$", "Router", "", "PRE/POST PROCESS",
                "This postblock is used to manipulate any post variables after the post customization file has been parsed and the variable initializations are complete."));
            IntellisenseManager.RouterPostblocks.Add(new MPSyntaxLanguageItem("prapid$", "Router", "", "LINEAR/ROTARY",
                "Linear move at rapid rate."));
            // prd1000$ names matm1 through matm9 and the vtlofs variables only in its description.
            // Those variables are not added to the list.
            IntellisenseManager.RouterPostblocks.Add(new MPSyntaxLanguageItem("prd1000$", "Router", "", "VECTOR",
                "Intended to allow user to access matm1 through matm9 and vtlofsx, vtlofsy, vtlofsz."));
            IntellisenseManager.RouterPostblocks.Add(new MPSyntaxLanguageItem("prot$", "Router", "", "VECTOR",
                "OBSOLETE"));
            IntellisenseManager.RouterPostblocks.Add(new MPSyntaxLanguageItem("prot0$", "Router", "", "VECTOR",
                "OBSOLETE"));
            IntellisenseManager.RouterPostblocks.Add(new MPSyntaxLanguageItem("protofs$", "Router", "", "VECTOR",
                "OBSOLETE"));
            // pscomm0$ is the unbuffered counterpart of pcomment$, called when the NCI comment
            // line is processed. Both stay in the COMMENT category.
            IntellisenseManager.RouterPostblocks.Add(new MPSyntaxLanguageItem("pscomm0$", "Router", "", "COMMENT",
                "Postblock call for NC output of NCI file comments without buffering. Called when NCI comment line is processed."));
            // STREAM holds just psection_end$ and psection_start$. The end entry is added before
            // the start entry simply because of the order written. Both texts describe the same
            // line or character count threshold.
            IntellisenseManager.RouterPostblocks.Add(new MPSyntaxLanguageItem("psection_end$", "Router", "", "STREAM",
                "Postblock call for NC section processing when line or character count is reached or exceeded to end section."));
            IntellisenseManager.RouterPostblocks.Add(new MPSyntaxLanguageItem("psection_start$", "Router", "", "STREAM",
                "Postblock call for NC section processing when line or character count is reached or exceeded to start section."));
            // Start-of-file handling is split across psof00$ (before), psof$ (normal), psof0$
            // (zero tool number), psof_mlt$ (multi-insert tools) and psof_end$ (after psof).
            IntellisenseManager.RouterPostblocks.Add(new MPSyntaxLanguageItem("psof$", "Router", "", "TOOLCHANGE/EOF",
                "Postblock call for the start-of-file tool change. Used to perform the first tool change and rapid position."));
            IntellisenseManager.RouterPostblocks.Add(new MPSyntaxLanguageItem("psof_end$", "Router", "", "TOOLCHANGE/EOF",
                "This postblock is called after the call to psof is completed."));
            IntellisenseManager.RouterPostblocks.Add(new MPSyntaxLanguageItem("psof_mlt$", "Router", "", "TOOLCHANGE/EOF",
                "Postblock call for multi-insert type tools for start-of-file tool change."));
            IntellisenseManager.RouterPostblocks.Add(new MPSyntaxLanguageItem("psof0$", "Router", "", "TOOLCHANGE/EOF",
                "Postblock call for the start-of-file tool change. Used to perform the first tool change and rapid position. Only with zero tool number."));
            IntellisenseManager.RouterPostblocks.Add(new MPSyntaxLanguageItem("psof00$", "Router", "", "TOOLCHANGE/EOF",
                "Allow manipulation of data before calls to start-of-file postblocks."));
            // The two transform subprogram call entries name different command variables in their
            // text: c_msng for the single-tool case here and c_mmlt for the multiple-tool case on
            // the next call.
            IntellisenseManager.RouterPostblocks.Add(new MPSyntaxLanguageItem("psub_call_m$", "Router", "",
                "SUBPROGRAM",
                "Subprogram postblock call for transform subprograms with single tool. Intended for NC output to call the subprogram. This postblock is called at the command variable c_msng."));
            IntellisenseManager.RouterPostblocks.Add(new MPSyntaxLanguageItem("psub_call_mm$", "Router", "",
                "SUBPROGRAM",
                "Subprogram postblock call for transform subprograms with multiple tools. Intended for NC output to call the subprogram. This postblock is called at the command variable c_mmlt."));
            // SUBPROGRAM holds 11 entries. Their names combine call, st and end with the m, s and
            // tt variants, plus psub_call_mm$ and psub_end_m_r$. Keeping that naming lets related
            // calls, starts and ends be found together.
            IntellisenseManager.RouterPostblocks.Add(new MPSyntaxLanguageItem("psub_call_s$", "Router", "", "SUBPROGRAM",
                "Subprogram postblock call for non-transform subprograms. Intended for NC output to call the subprogram."));
            IntellisenseManager.RouterPostblocks.Add(new MPSyntaxLanguageItem("psub_call_tt$", "Router", "", "SUBPROGRAM",
                "Call to transform of transform sub."));
            IntellisenseManager.RouterPostblocks.Add(new MPSyntaxLanguageItem("psub_end_m$", "Router", "", "SUBPROGRAM",
                "Subprogram postblock call for transform subprograms. Intended for NC output to end the subprogram."));
            IntellisenseManager.RouterPostblocks.Add(new MPSyntaxLanguageItem("psub_end_m_r$", "Router", "", "SUBPROGRAM",
                "End in main level after return to nesting level."));
            IntellisenseManager.RouterPostblocks.Add(new MPSyntaxLanguageItem("psub_end_s$", "Router", "", "SUBPROGRAM",
                "Subprogram postblock call for non-transform subprograms. Intended for NC output to end the subprogram."));
            IntellisenseManager.RouterPostblocks.Add(new MPSyntaxLanguageItem("psub_end_tt$", "Router", "", "SUBPROGRAM",
                "End in transform of transform sub."));
            IntellisenseManager.RouterPostblocks.Add(new MPSyntaxLanguageItem("psub_st_m$", "Router", "", "SUBPROGRAM",
                "Subprogram postblock call for transform subprograms. Intended for NC output to start the subprogram."));
            IntellisenseManager.RouterPostblocks.Add(new MPSyntaxLanguageItem("psub_st_s$", "Router", "", "SUBPROGRAM",
                "Subprogram postblock call for non-transform subprograms. Intended for NC output to start the subprogram."));
            IntellisenseManager.RouterPostblocks.Add(new MPSyntaxLanguageItem("psub_st_tt$", "Router", "", "SUBPROGRAM",
                "Header in transform of transform sub."));
            // psynclath$ is the only SYNC/AXIS COMBO entry. The ~ in its description is a literal
            // character of the string.
            IntellisenseManager.RouterPostblocks.Add(new MPSyntaxLanguageItem("psynclath$", "Router", "",
                "SYNC/AXIS COMBO", "Called when comment is preceded with ~."));
            IntellisenseManager.RouterPostblocks.Add(new MPSyntaxLanguageItem("ptap$", "Router", "", "DRILL",
                "Define canned drill cycle (feed in, dwell, spindle reverse, feed out)."));
            IntellisenseManager.RouterPostblocks.Add(new MPSyntaxLanguageItem("ptap_2$", "Router", "", "DRILL",
                "Drill additional points with the drill cycle established with define drill cycle (NCI Gcode 81)."));
            // Tool change entries follow the same before/normal/after shape. ptlchg00$ comes
            // before both actual and null changes, ptlchg$ and ptlchg0$ are the normal calls, and
            // the _mlt variants cover multi-insert tools. The _end entries after ptlchg$ and
            // ptlchg0$ are filed under TOOLTABLE.
            IntellisenseManager.RouterPostblocks.Add(new MPSyntaxLanguageItem("ptlchg$", "Router", "", "TOOLCHANGE/EOF",
                "Postblock call for an actual tool change. Used to perform the tool change and rapid position."));
            IntellisenseManager.RouterPostblocks.Add(new MPSyntaxLanguageItem("ptlchg_end$", "Router", "", "TOOLTABLE",
                "This postblock is called after the call to ptlchg is completed."));
            IntellisenseManager.RouterPostblocks.Add(new MPSyntaxLanguageItem("ptlchg_mlt$", "Router", "", "TOOLCHANGE/EOF",
                "Postblock call for multi-insert type tools for an actual tool change."));
            IntellisenseManager.RouterPostblocks.Add(new MPSyntaxLanguageItem("ptlchg_mlt0$", "Router", "",
                "TOOLCHANGE/EOF",
                "Postblock call for multi-insert type tools for a null tool change. Null tool changes occur when moving from one chain to another."));
            IntellisenseManager.RouterPostblocks.Add(new MPSyntaxLanguageItem("ptlchg0$", "Router", "", "TOOLCHANGE/EOF",
                "Postblock call for a null tool change. Null tool changes occur when moving from one chain to another. The tool number does not change but tool planes, work offsets, subprograms or spindle speeds may be different."));
            IntellisenseManager.RouterPostblocks.Add(new MPSyntaxLanguageItem("ptlchg0_end$", "Router", "", "TOOLTABLE",
                "This postblock is called after the call to ptlchg0 is completed."));
            IntellisenseManager.RouterPostblocks.Add(new MPSyntaxLanguageItem("ptlchg00$", "Router", "", "TOOLCHANGE/EOF",
                "Allow manipulation of data before calls to actual and null tool change postblocks."));
            // This text describes the tlchng_aft strategy. The first toolpath move after the tool
            // change is read before the normal tool change postblock is called, so that move's
            // information is not skipped.
            IntellisenseManager.RouterPostblocks.Add(new MPSyntaxLanguageItem("ptlchg1002$", "Router", "",
                "TOOLCHANGE/EOF",
                "Postblock called with the tlchng_aft strategy on the actual NCI Gcode tool change. tlchng_aft strategy reads the first toolpath move after the tool change NCI Gcode and then calls the normal tool change postblock. This prevents skipping information on the first move after a tool change."));
            IntellisenseManager.RouterPostblocks.Add(new MPSyntaxLanguageItem("ptoolend$", "Router", "", "TOOLCHANGE/EOF",
                "The 1011 NCI Gcode is the first NCI line that starts the tool change series of NCI lines. This call is performed before any values are passed from the Miscellaneous Reals to output NC code to end the prior tool. // posttype = 1 and mtoolend, call postblock mtoolend // posttype = 2 and ltoolend, call postblock ltoolend // Otherwise, call postblock ptoolend."));
            // TOOLTABLE entries include ptooltable$ and puid_list$, both tied to the enhanced tool
            // table and x_tooltable$ options. pwrtt$ and pwrttparam$ belong to the preparatory
            // read, ptooltbl$ is obsolete, and ptlchg_end$ and ptlchg0_end$ also use this
            // category.
            IntellisenseManager.RouterPostblocks.Add(new MPSyntaxLanguageItem("ptooltable$", "Router", "", "TOOLTABLE",
                "This postblock is called with the enhanced tool table. See x_tooltable$ options."));
            IntellisenseManager.RouterPostblocks.Add(new MPSyntaxLanguageItem("ptooltbl$", "Router", "", "TOOLTABLE",
                "OBSOLETE"));
            IntellisenseManager.RouterPostblocks.Add(new MPSyntaxLanguageItem("ptplane$", "Router", "", "VECTOR",
                "OBSOLETE"));
            IntellisenseManager.RouterPostblocks.Add(new MPSyntaxLanguageItem("ptransint$", "Router", "", "MISC",
                "Entry postblock for 1032 line (misc ints for transform operations)."));
            IntellisenseManager.RouterPostblocks.Add(new MPSyntaxLanguageItem("ptransreal$", "Router", "", "MISC",
                "Entry postblock for 1033 line (misc reals for transform operations)."));
            IntellisenseManager.RouterPostblocks.Add(new MPSyntaxLanguageItem("puid_list$", "Router", "", "TOOLTABLE",
                "This postblock is called with the enhanced tool table for axis combination and axis component data. See x_tooltable$ options."));
            // By this text, pwrtt$ runs on tool change NCI Gcodes during a preparatory read, after
            // all lines for the previous tool. pwrttparam$ on the next call captures parameters
            // and comments during that same pre-read.
            IntellisenseManager.RouterPostblocks.Add(new MPSyntaxLanguageItem("pwrtt$", "Router", "", "TOOLTABLE",
                "Calls to this postblock occur on the tool change NCI Gcodes during a preparatory read of the NCI file. All NCI lines from the previous tool are read prior to the postblock call."));
            IntellisenseManager.RouterPostblocks.Add(new MPSyntaxLanguageItem("pwrttparam$", "Router", "", "TOOLTABLE",
                "Calls to this postblock occur during the preparatory read of the NCI file. The purpose of this postblock is to allow the parameter and comments to be captured during the pre-read routine."));
            // pz$, pz1$ and pzrapid$ are the last entries. Once they are added the method returns
            // with nothing else to do. Any code that relies on the full router list should run
            // only after this method has completed.
            IntellisenseManager.RouterPostblocks.Add(new MPSyntaxLanguageItem("pz$", "Router", "", "LINEAR/ROTARY",
                "Linear feed Z only."));
            IntellisenseManager.RouterPostblocks.Add(new MPSyntaxLanguageItem("pz1$", "Router", "", "LINEAR/ROTARY",
                "OBSOLETE"));
            IntellisenseManager.RouterPostblocks.Add(new MPSyntaxLanguageItem("pzrapid$", "Router", "", "LINEAR/ROTARY",
                "Linear rapid Z only."));
        }

        #endregion

        #endregion
    }
}
