/*
 * Fills the shared IntellisenseManager.MillPostblocks collection with one MPSyntaxLanguageItem per
 * mill postblock name, giving the MP syntax language a fixed catalogue of names, group labels and
 * help texts. BuildMillPostblocks is the only member in this part of the partial class, and it is
 * private, so only code inside MPSyntaxLanguage can run it. It reads no input and returns nothing;
 * its whole effect is the 137 Add calls, made in the order written. Every call passes the same
 * five things in the same order: a name ending in $, the constant "Mill", string.Empty, a group
 * label such as "DRILL" or "ARC", and a help sentence.
 */
using CodeExpert.Shared.Debugger;
namespace Editor.Common.SyntaxLanguages.MP
{
    public partial class MPSyntaxLanguage : SyntaxLanguageBase
    {

        /// <summary>
        /// Runs straight through with no branches or loops, so each entry is added in the order it
        /// is written and nothing here sorts, filters or deduplicates. The method never checks
        /// whether an entry is already present. If it runs more than once, what the collection
        /// holds afterwards depends on how MillPostblocks handles a repeated Add. If any Add
        /// throws, the run stops there, and the entries added before it stay in the collection.
        /// </summary>
        private void BuildMillPostblocks()
        {
            // The first 26 entries, mbore1$ through mtoolend$, have names starting with m. For
            // most of them the help text is the text of the matching p-prefixed entry further down
            // (here pbore1$) with "Used for non-lathe toolpaths." added. Rewording one of a pair
            // usually means making the same edit in its twin.
            IntellisenseManager.MillPostblocks.Add(new MPSyntaxLanguageItem("mbore1$", "Mill", string.Empty, "DRILL", "Define canned drill cycle (feed in, dwell, feed out). Used for non-lathe toolpaths."));
            // Each *_2$ drill entry comes right after its defining entry and reuses one follow-up
            // sentence that points back to NCI Gcode 81. That sentence is written out as a
            // separate literal in every such entry, not held in one shared constant. Changing the
            // wording means editing each copy, starting with this one.
            IntellisenseManager.MillPostblocks.Add(new MPSyntaxLanguageItem("mbore1_2$", "Mill", string.Empty, "DRILL", "Drill additional points with the drill cycle established with define drill cycle (NCI Gcode 81). Used for non-lathe toolpaths."));
            // mbore2$ and mmisc1$ have word-for-word identical help text, and so do their
            // p-prefixed twins. They also share "Mill", the empty third argument and the DRILL
            // group, so the name is the only argument that tells these two entries apart.
            IntellisenseManager.MillPostblocks.Add(new MPSyntaxLanguageItem("mbore2$", "Mill", string.Empty, "DRILL", "Define canned drill cycle (feed in, dwell, stop spindle, rapid out). Used for non-lathe toolpaths."));
            IntellisenseManager.MillPostblocks.Add(new MPSyntaxLanguageItem("mbore2_2$", "Mill", string.Empty, "DRILL", "Drill additional points with the drill cycle established with define drill cycle (NCI Gcode 81). Used for non-lathe toolpaths."));
            // The ellipsis inside the parentheses is part of the literal. It is stored, and shown
            // wherever this text is shown, exactly as typed.
            IntellisenseManager.MillPostblocks.Add(new MPSyntaxLanguageItem("mchpbrk$", "Mill", string.Empty, "DRILL", "Define canned drill cycle (feed in, dwell, rapid to retract, rapid to clearance...). Used for non-lathe toolpaths."));
            IntellisenseManager.MillPostblocks.Add(new MPSyntaxLanguageItem("mchpbrk_2$", "Mill", string.Empty, "DRILL", "Drill additional points with the drill cycle established with define drill cycle (NCI Gcode 81). Used for non-lathe toolpaths."));
            // The two "//" sequences sit between the quotes, so C# treats them as characters in
            // the string, not as comments. They remain in the stored help text, and the same
            // applies to the similar literals for pcir$, mtoolend$, ptoolend$ and pdrlcst_2$.
            IntellisenseManager.MillPostblocks.Add(new MPSyntaxLanguageItem("mcir$", "Mill", string.Empty, "ARC", "Postblock call to output the circular move, where: // NCI Gcode 2: Arc move clockwise // NCI Gcode 3: Arc move counterclockwise. Used for non-lathe toolpaths."));
            // mdrill$ has the same cycle description as mmisc2$, just as mbore2$ matches mmisc1$.
            // The two differ only in their names.
            IntellisenseManager.MillPostblocks.Add(new MPSyntaxLanguageItem("mdrill$", "Mill", string.Empty, "DRILL", "Define canned drill cycle (feed in, dwell, rapid out). Used for non-lathe toolpaths."));
            IntellisenseManager.MillPostblocks.Add(new MPSyntaxLanguageItem("mdrill_2$", "Mill", string.Empty, "DRILL", "Drill additional points with the drill cycle established with define drill cycle (NCI Gcode 81). Used for non-lathe toolpaths."));
            // meof$ and meof0$ are added with identical arguments apart from the name. Any code
            // that reads these items can tell them apart only by that first string.
            IntellisenseManager.MillPostblocks.Add(new MPSyntaxLanguageItem("meof$", "Mill", string.Empty, "TOOLCHANGE/EOF", "Postblock call for the end-of-file. Used to generate the rapid return to home position and the end of NC file codes. Used for non-lathe toolpaths."));
            IntellisenseManager.MillPostblocks.Add(new MPSyntaxLanguageItem("meof0$", "Mill", string.Empty, "TOOLCHANGE/EOF", "Postblock call for the end-of-file. Used to generate the rapid return to home position and the end of NC file codes. Used for non-lathe toolpaths."));
            // "LINEAR/ROTARY" is one single label string. Nothing in this method splits it at the
            // slash, and the same is true of "TOOLCHANGE/EOF", "PRE/POST PROCESS" and "SYNC/AXIS
            // COMBO".
            IntellisenseManager.MillPostblocks.Add(new MPSyntaxLanguageItem("mlin$", "Mill", string.Empty, "LINEAR/ROTARY", "Linear move at feed rate. Used for non-lathe toolpaths."));
            IntellisenseManager.MillPostblocks.Add(new MPSyntaxLanguageItem("mmisc1$", "Mill", string.Empty, "DRILL", "Define canned drill cycle (feed in, dwell, stop spindle, rapid out). Used for non-lathe toolpaths."));
            IntellisenseManager.MillPostblocks.Add(new MPSyntaxLanguageItem("mmisc1_2$", "Mill", string.Empty, "DRILL", "Drill additional points with the drill cycle established with define drill cycle (NCI Gcode 81). Used for non-lathe toolpaths."));
            IntellisenseManager.MillPostblocks.Add(new MPSyntaxLanguageItem("mmisc2$", "Mill", string.Empty, "DRILL", "Define canned drill cycle (feed in, dwell, rapid out). Used for non-lathe toolpaths."));
            IntellisenseManager.MillPostblocks.Add(new MPSyntaxLanguageItem("mmisc2_2$", "Mill", string.Empty, "DRILL", "Drill additional points with the drill cycle established with define drill cycle (NCI Gcode 81). Used for non-lathe toolpaths."));
            IntellisenseManager.MillPostblocks.Add(new MPSyntaxLanguageItem("mpeck$", "Mill", string.Empty, "DRILL", "Define canned drill cycle (feed in, dwell, rapid reference, rapid clearance, feed in...). Used for non-lathe toolpaths."));
            IntellisenseManager.MillPostblocks.Add(new MPSyntaxLanguageItem("mpeck_2$", "Mill", string.Empty, "DRILL", "Drill additional points with the drill cycle established with define drill cycle (NCI Gcode 81). Used for non-lathe toolpaths."));
            // mrapid$ is to mlin$ what prapid$ is to plin$: same group, with help texts that
            // differ only in "rapid rate" versus "feed rate".
            IntellisenseManager.MillPostblocks.Add(new MPSyntaxLanguageItem("mrapid$", "Mill", string.Empty, "LINEAR/ROTARY", "Linear move at rapid rate. Used for non-lathe toolpaths."));
            // msof$ and msof0$ share their text in the same way meof$ and meof0$ do. Their
            // p-prefixed twins psof0$ and peof0$ add a sentence about a zero tool number.
            IntellisenseManager.MillPostblocks.Add(new MPSyntaxLanguageItem("msof$", "Mill", string.Empty, "TOOLCHANGE/EOF", "Postblock call for the start-of-file tool change. Used to perform the first tool change and rapid position. Used for non-lathe toolpaths."));
            IntellisenseManager.MillPostblocks.Add(new MPSyntaxLanguageItem("msof0$", "Mill", string.Empty, "TOOLCHANGE/EOF", "Postblock call for the start-of-file tool change. Used to perform the first tool change and rapid position. Used for non-lathe toolpaths."));
            IntellisenseManager.MillPostblocks.Add(new MPSyntaxLanguageItem("mtap$", "Mill", string.Empty, "DRILL", "Define canned drill cycle (feed in, dwell, spindle reverse, feed out). Used for non-lathe toolpaths."));
            IntellisenseManager.MillPostblocks.Add(new MPSyntaxLanguageItem("mtap_2$", "Mill", string.Empty, "DRILL", "Drill additional points with the drill cycle established with define drill cycle (NCI Gcode 81). Used for non-lathe toolpaths."));
            IntellisenseManager.MillPostblocks.Add(new MPSyntaxLanguageItem("mtlchg$", "Mill", string.Empty, "TOOLCHANGE/EOF", "Postblock call for an actual tool change. Used to perform the tool change and rapid position. Used for non-lathe toolpaths."));
            // The null-tool-change explanation here is copied in full in ptlchg0$, and in
            // shortened form in ptlchg_mlt0$. Each copy is a separate literal.
            IntellisenseManager.MillPostblocks.Add(new MPSyntaxLanguageItem("mtlchg0$", "Mill", string.Empty, "TOOLCHANGE/EOF", "Postblock call for a null tool change. Null tool changes occur when moving from one chain to another. The tool number does not change but tool planes, work offsets, subprograms or spindle speeds may be different. Used for non-lathe toolpaths."));
            // The literal describes its own dispatch rule through posttype. By that text, posttype
            // 1 with mtoolend present leads to mtoolend, posttype 2 with ltoolend leads to
            // ltoolend, and every other case leads to ptoolend. The "//" markers inside it are
            // plain characters.
            IntellisenseManager.MillPostblocks.Add(new MPSyntaxLanguageItem("mtoolend$", "Mill", string.Empty, "TOOLCHANGE/EOF", "The 1011 NCI Gcode is the first NCI line that starts the tool change series of NCI lines. This call is performed before any values are passed from the Miscellaneous Reals to output NC code to end the prior tool. // posttype = 1 and mtoolend, call postblock mtoolend // posttype = 2 and ltoolend, call postblock ltoolend // Otherwise, call postblock ptoolend. Used for non-lathe toolpaths."));
            // From here to the end of the method, all 111 names start with p, and none of their
            // help texts ends with the non-lathe sentence used by the m-prefixed block above.
            IntellisenseManager.MillPostblocks.Add(new MPSyntaxLanguageItem("pbore1$", "Mill", string.Empty, "DRILL", "Define canned drill cycle (feed in, dwell, feed out)."));
            IntellisenseManager.MillPostblocks.Add(new MPSyntaxLanguageItem("pbore1_2$", "Mill", string.Empty, "DRILL", "Drill additional points with the drill cycle established with define drill cycle (NCI Gcode 81)."));
            IntellisenseManager.MillPostblocks.Add(new MPSyntaxLanguageItem("pbore2$", "Mill", string.Empty, "DRILL", "Define canned drill cycle (feed in, dwell, stop spindle, rapid out)."));
            IntellisenseManager.MillPostblocks.Add(new MPSyntaxLanguageItem("pbore2_2$", "Mill", string.Empty, "DRILL", "Drill additional points with the drill cycle established with define drill cycle (NCI Gcode 81)."));
            // pbreaks_in$ and pbreaks_out$ are the only two entries in the SPECIAL CYCLES group.
            // Although their text marks them as reserved, they are added exactly like every other
            // entry.
            IntellisenseManager.MillPostblocks.Add(new MPSyntaxLanguageItem("pbreaks_in$", "Mill", string.Empty, "SPECIAL CYCLES", "[Reserved for future use]."));
            IntellisenseManager.MillPostblocks.Add(new MPSyntaxLanguageItem("pbreaks_out$", "Mill", string.Empty, "SPECIAL CYCLES", "[Reserved for future use]."));
            // pcancelcc$ is the only entry labelled CUTTER COMPENSATION. The word OBSOLETE sits
            // inside its description, because these calls have no separate argument for
            // obsolescence.
            IntellisenseManager.MillPostblocks.Add(new MPSyntaxLanguageItem("pcancelcc$", "Mill", string.Empty, "CUTTER COMPENSATION", "Cancel cutter compensation postblock. OBSOLETE, Gcode 1004"));
            // pcanceldc$ stands alone in the DRILL group with no *_2$ follow-up entry, unlike the
            // cycle-defining entries around it.
            IntellisenseManager.MillPostblocks.Add(new MPSyntaxLanguageItem("pcanceldc$", "Mill", string.Empty, "DRILL", "Cancel canned drill cycle."));
            IntellisenseManager.MillPostblocks.Add(new MPSyntaxLanguageItem("pchpbrk$", "Mill", string.Empty, "DRILL", "Define canned drill cycle (feed in, dwell, rapid to retract, rapid to clearance...)."));
            IntellisenseManager.MillPostblocks.Add(new MPSyntaxLanguageItem("pchpbrk_2$", "Mill", string.Empty, "DRILL", "Drill additional points with the drill cycle established with define drill cycle (NCI Gcode 81)."));
            IntellisenseManager.MillPostblocks.Add(new MPSyntaxLanguageItem("pcir$", "Mill", string.Empty, "ARC", "Postblock call to output the circular move, where: // NCI Gcode 2: Arc move clockwise // NCI Gcode 3: Arc move counterclockwise."));
            // By their help texts, pcir0$, pcir$ and pcir_end$ form a before, main and after trio
            // for arc output. plin0$, plin$ and plin_end$ further down follow the same naming for
            // linear moves.
            IntellisenseManager.MillPostblocks.Add(new MPSyntaxLanguageItem("pcir_end$", "Mill", string.Empty, "ARC", "This postblock is called after all calls to pcir are completed."));
            IntellisenseManager.MillPostblocks.Add(new MPSyntaxLanguageItem("pcir0$", "Mill", string.Empty, "ARC", "This postblock allows manipulation of circular motion NCI data prior to the normal postblock calls for circular moves."));
            // Entries whose entire help text is "OBSOLETE", such as pcir1$ to pcir3$, are built
            // with the same five-argument shape as current entries. The marker exists only in the
            // description string.
            IntellisenseManager.MillPostblocks.Add(new MPSyntaxLanguageItem("pcir1$", "Mill", string.Empty, "ARC", "OBSOLETE"));
            IntellisenseManager.MillPostblocks.Add(new MPSyntaxLanguageItem("pcir2$", "Mill", string.Empty, "ARC", "OBSOLETE"));
            IntellisenseManager.MillPostblocks.Add(new MPSyntaxLanguageItem("pcir3$", "Mill", string.Empty, "ARC", "OBSOLETE"));
            // The COMMENT group is split across the list: pcomment$ through pcomment0$ sit
            // together here, and pscomm0$ comes much later. Names such as comment$ in the help
            // texts are just words in a string and are not added as entries.
            IntellisenseManager.MillPostblocks.Add(new MPSyntaxLanguageItem("pcomment$", "Mill", string.Empty, "COMMENT", "Postblock call for NC output of NCI file comments. If the command variable comment$ is in the post customization file, comments before the tool change in the NCI file are buffered for output at the command word."));
            IntellisenseManager.MillPostblocks.Add(new MPSyntaxLanguageItem("pcomment_999$", "Mill", string.Empty, "COMMENT", "Called at the NCI 999 line for probing and manual entry operations."));
            // This text and the one for pcomment0$ both mention comm_cnt$. That tie between the
            // two entries exists only in their wording; nothing in this method links the items to
            // each other.
            IntellisenseManager.MillPostblocks.Add(new MPSyntaxLanguageItem("pcomment_end$", "Mill", string.Empty, "COMMENT", "This postblock is called after the comment output loop (calls to the pcomment postblock). The comm_cnt$ variable is reset to zero on this call."));
            IntellisenseManager.MillPostblocks.Add(new MPSyntaxLanguageItem("pcomment_probe$", "Mill", string.Empty, "COMMENT", "Output postblock for Renishaw probe data."));
            // scomm0$ and comm_cnt$ appear only inside this description. Only the first argument
            // of each call adds a name to the catalogue.
            IntellisenseManager.MillPostblocks.Add(new MPSyntaxLanguageItem("pcomment0$", "Mill", string.Empty, "COMMENT", "This postblock is called every time a comment is read in from the NCI file. This allows the post to examine NCI comments and the actual comment string, which is passed in the pre-defined string variable scomm0$. You can also examine the value in the variable comm_cnt$."));
            IntellisenseManager.MillPostblocks.Add(new MPSyntaxLanguageItem("pdrill$", "Mill", string.Empty, "DRILL", "Define canned drill cycle (feed in, dwell, rapid out)."));
            IntellisenseManager.MillPostblocks.Add(new MPSyntaxLanguageItem("pdrill_2$", "Mill", string.Empty, "DRILL", "Drill additional points with the drill cycle established with define drill cycle (NCI Gcode 81)."));
            // pdrill0$ follows the same *0$ pattern as pcir0$ and plin0$, with a help text placing
            // it before the normal drill output.
            IntellisenseManager.MillPostblocks.Add(new MPSyntaxLanguageItem("pdrill0$", "Mill", string.Empty, "DRILL", "This postblock allows manipulation of drill cycle NCI data prior to the normal postblock calls for drilling output (canned or long code)."));
            // pdrill3$, pdrill30$, pdrill5$ and pdrill50$ are four separate obsolete entries. Each
            // one is still added as its own item.
            IntellisenseManager.MillPostblocks.Add(new MPSyntaxLanguageItem("pdrill3$", "Mill", string.Empty, "DRILL", "OBSOLETE"));
            IntellisenseManager.MillPostblocks.Add(new MPSyntaxLanguageItem("pdrill30$", "Mill", string.Empty, "DRILL", "OBSOLETE"));
            IntellisenseManager.MillPostblocks.Add(new MPSyntaxLanguageItem("pdrill5$", "Mill", string.Empty, "DRILL", "OBSOLETE"));
            IntellisenseManager.MillPostblocks.Add(new MPSyntaxLanguageItem("pdrill50$", "Mill", string.Empty, "DRILL", "OBSOLETE"));
            // pdrl_end$ uses the _end form that pcir_end$ and plin_end$ use, but with the shorter
            // drl stem instead of drill.
            IntellisenseManager.MillPostblocks.Add(new MPSyntaxLanguageItem("pdrl_end$", "Mill", string.Empty, "DRILL", "This postblock is called after all calls to the active canned cycle postblock are completed."));
            IntellisenseManager.MillPostblocks.Add(new MPSyntaxLanguageItem("pdrlcst$", "Mill", string.Empty, "DRILL", "Define custom canned drill cycle."));
            // Unlike the other *_2$ entries, pdrlcst_2$ has its own wording about custom cycles,
            // and that wording contains a literal "//" before the Gcode note.
            IntellisenseManager.MillPostblocks.Add(new MPSyntaxLanguageItem("pdrlcst_2$", "Mill", string.Empty, "DRILL", "Drill additional points with the custom canned drill cycles // (NCI Gcode 81)."));
            // PARAMETER holds four entries in this list: pdump$, pmachineinfo$, pnci20000$ and
            // pparameter$. They are not next to each other, because the adds do not follow the
            // grouping.
            IntellisenseManager.MillPostblocks.Add(new MPSyntaxLanguageItem("pdump$", "Mill", string.Empty, "PARAMETER", "Called by query functions in parameter dump mode."));
            // pdwl_spd$ is the only entry in the SPINDLE group.
            IntellisenseManager.MillPostblocks.Add(new MPSyntaxLanguageItem("pdwl_spd$", "Mill", string.Empty, "SPINDLE", "Output dwell, spindle speed and direction changes."));
            IntellisenseManager.MillPostblocks.Add(new MPSyntaxLanguageItem("peof$", "Mill", string.Empty, "TOOLCHANGE/EOF", "Postblock call for the end-of-file. Used to generate the rapid return to home position and the end of NC file codes."));
            IntellisenseManager.MillPostblocks.Add(new MPSyntaxLanguageItem("peof0$", "Mill", string.Empty, "TOOLCHANGE/EOF", "Postblock call for the end-of-file. Used to generate the rapid return to home position and the end of NC file codes. Only with zero tool number."));
            // The peof$ family follows the zero-suffix pattern: peof00$ runs before the
            // end-of-file calls by its text, peof0$ covers the zero tool number case, and peof$ is
            // the plain form. psof$ and ptlchg$ have similar families below.
            IntellisenseManager.MillPostblocks.Add(new MPSyntaxLanguageItem("peof00$", "Mill", string.Empty, "TOOLCHANGE/EOF", "Allow manipulation of data before calls to end-of-file postblocks."));
            // PRE/POST PROCESS gathers pheader$, ppost$, pprep$ and pq$. By their texts, pprep$
            // and pq$ share an opening clause, and pprep$ adds a note forbidding NC output.
            IntellisenseManager.MillPostblocks.Add(new MPSyntaxLanguageItem("pheader$", "Mill", string.Empty, "PRE/POST PROCESS", "Write the beginning of the NC program. Normally, the beginning of the tape or file header is coded in this postblock."));
            IntellisenseManager.MillPostblocks.Add(new MPSyntaxLanguageItem("plin$", "Mill", string.Empty, "LINEAR/ROTARY", "Linear move at feed rate."));
            IntellisenseManager.MillPostblocks.Add(new MPSyntaxLanguageItem("plin_end$", "Mill", string.Empty, "LINEAR/ROTARY", "This postblock is called after all calls to plin are completed."));
            IntellisenseManager.MillPostblocks.Add(new MPSyntaxLanguageItem("plin0$", "Mill", string.Empty, "LINEAR/ROTARY", "This postblock allows manipulation of linear motion NCI data prior to the normal postblock calls for linear moves."));
            IntellisenseManager.MillPostblocks.Add(new MPSyntaxLanguageItem("plin1$", "Mill", string.Empty, "LINEAR/ROTARY", "OBSOLETE"));
            IntellisenseManager.MillPostblocks.Add(new MPSyntaxLanguageItem("plin2$", "Mill", string.Empty, "LINEAR/ROTARY", "OBSOLETE"));
            IntellisenseManager.MillPostblocks.Add(new MPSyntaxLanguageItem("plin3$", "Mill", string.Empty, "LINEAR/ROTARY", "OBSOLETE"));
            // rd_md$, rd_cd$ and rd_tlpathgrp$ are named only inside this help text. They are not
            // added as postblock entries by this method.
            IntellisenseManager.MillPostblocks.Add(new MPSyntaxLanguageItem("pmachineinfo$", "Mill", string.Empty, "PARAMETER", "Used to read parameters from machine definition, control definition, or machine group properties. Called automatically with rd_md$, rd_cd$, or rd_tlpathgrp$ commands."));
            IntellisenseManager.MillPostblocks.Add(new MPSyntaxLanguageItem("pmat$", "Mill", string.Empty, "VECTOR", "OBSOLETE"));
            IntellisenseManager.MillPostblocks.Add(new MPSyntaxLanguageItem("pmisc1$", "Mill", string.Empty, "DRILL", "Define canned drill cycle (feed in, dwell, stop spindle, rapid out)."));
            IntellisenseManager.MillPostblocks.Add(new MPSyntaxLanguageItem("pmisc1_2$", "Mill", string.Empty, "DRILL", "Drill additional points with the drill cycle established with define drill cycle (NCI Gcode 81)."));
            IntellisenseManager.MillPostblocks.Add(new MPSyntaxLanguageItem("pmisc2$", "Mill", string.Empty, "DRILL", "Define canned drill cycle (feed in, dwell, rapid out)."));
            IntellisenseManager.MillPostblocks.Add(new MPSyntaxLanguageItem("pmisc2_2$", "Mill", string.Empty, "DRILL", "Drill additional points with the drill cycle established with define drill cycle (NCI Gcode 81)."));
            // The three MISC entries for miscellaneous data each name their own NCI Gcode in the
            // text. ptransint$ and ptransreal$ further down also use the MISC label.
            IntellisenseManager.MillPostblocks.Add(new MPSyntaxLanguageItem("pmiscint$", "Mill", string.Empty, "MISC", "Access miscellaneous integers (Gcode 1012)."));
            IntellisenseManager.MillPostblocks.Add(new MPSyntaxLanguageItem("pmiscparam$", "Mill", string.Empty, "MISC", "Access miscellaneous parameters (Gcode 1013)."));
            IntellisenseManager.MillPostblocks.Add(new MPSyntaxLanguageItem("pmiscreal$", "Mill", string.Empty, "MISC", "Access miscellaneous reals (Gcode 1011)."));
            // The VECTOR group mixes the live pmx$ family and prd1000$ with several entries whose
            // whole text is OBSOLETE, such as pmat$, prot$ and ptplane$.
            IntellisenseManager.MillPostblocks.Add(new MPSyntaxLanguageItem("pmx$", "Mill", string.Empty, "VECTOR", "The postblock is for 5-axis NC output specific to the NCI Gcode 11."));
            IntellisenseManager.MillPostblocks.Add(new MPSyntaxLanguageItem("pmx_end$", "Mill", string.Empty, "VECTOR", "This postblock is called after the call to pmx is completed."));
            IntellisenseManager.MillPostblocks.Add(new MPSyntaxLanguageItem("pmx0$", "Mill", string.Empty, "VECTOR", "The purpose of this postblock is to allow calculations and customization in the post customization file of 5 axis and tool plane NCI data."));
            IntellisenseManager.MillPostblocks.Add(new MPSyntaxLanguageItem("pmx1$", "Mill", string.Empty, "VECTOR", "OBSOLETE"));
            IntellisenseManager.MillPostblocks.Add(new MPSyntaxLanguageItem("pmx2$", "Mill", string.Empty, "VECTOR", "OBSOLETE"));
            // pnci20000$ has no closing period in its help text, so anything that joins these
            // texts together will show it without one.
            IntellisenseManager.MillPostblocks.Add(new MPSyntaxLanguageItem("pnci20000$", "Mill", string.Empty, "PARAMETER", "Allow access to buffered comments from the 20000s NCI lines"));
            IntellisenseManager.MillPostblocks.Add(new MPSyntaxLanguageItem("pparameter$", "Mill", string.Empty, "PARAMETER", "The purpose of this postblock is to allow the operation and tool parameters to be captured during the normal processing of the NCI file."));
            IntellisenseManager.MillPostblocks.Add(new MPSyntaxLanguageItem("ppeck$", "Mill", string.Empty, "DRILL", "Define canned drill cycle (feed in, dwell, rapid reference, rapid clearance, feed in...)."));
            IntellisenseManager.MillPostblocks.Add(new MPSyntaxLanguageItem("ppeck_2$", "Mill", string.Empty, "DRILL", "Drill additional points with the drill cycle established with define drill cycle (NCI Gcode 81)."));
            IntellisenseManager.MillPostblocks.Add(new MPSyntaxLanguageItem("ppost$", "Mill", string.Empty, "PRE/POST PROCESS", "This postblock is used to process the NC output files after the normal posting process is complete. Files can be renamed, opened, and modified by the post writer."));
            IntellisenseManager.MillPostblocks.Add(new MPSyntaxLanguageItem("pprep$", "Mill", string.Empty, "PRE/POST PROCESS", "This postblock is used to manipulate any post variables after the post customization file has been parsed and the variable initializations are complete. This is called before the NCI and NC files are opened--no NC output is allowed!"));
            IntellisenseManager.MillPostblocks.Add(new MPSyntaxLanguageItem("pq$", "Mill", string.Empty, "PRE/POST PROCESS", "This postblock is used to manipulate any post variables after the post customization file has been parsed and the variable initializations are complete."));
            IntellisenseManager.MillPostblocks.Add(new MPSyntaxLanguageItem("prapid$", "Mill", string.Empty, "LINEAR/ROTARY", "Linear move at rapid rate."));
            // matm1 through matm9 and the vtlofs names appear without a trailing $ in this text.
            // They are words inside the description, not catalogue names.
            IntellisenseManager.MillPostblocks.Add(new MPSyntaxLanguageItem("prd1000$", "Mill", string.Empty, "VECTOR", "Intended to allow user to access matm1 through matm9 and vtlofsx, vtlofsy, vtlofsz."));
            IntellisenseManager.MillPostblocks.Add(new MPSyntaxLanguageItem("prot$", "Mill", string.Empty, "VECTOR", "OBSOLETE"));
            IntellisenseManager.MillPostblocks.Add(new MPSyntaxLanguageItem("prot0$", "Mill", string.Empty, "VECTOR", "OBSOLETE"));
            IntellisenseManager.MillPostblocks.Add(new MPSyntaxLanguageItem("protofs$", "Mill", string.Empty, "VECTOR", "OBSOLETE"));
            // pscomm0$ belongs to the COMMENT group even though it sits here, after the VECTOR
            // entries. By its text it is the unbuffered counterpart of pcomment$.
            IntellisenseManager.MillPostblocks.Add(new MPSyntaxLanguageItem("pscomm0$", "Mill", string.Empty, "COMMENT", "Postblock call for NC output of NCI file comments without buffering. Called when NCI comment line is processed."));
            // psection_end$ and psection_start$ are the only two entries labelled STREAM. They are
            // added end first, start second.
            IntellisenseManager.MillPostblocks.Add(new MPSyntaxLanguageItem("psection_end$", "Mill", string.Empty, "STREAM", "Postblock call for NC section processing when line or character count is reached or exceeded to end section."));
            IntellisenseManager.MillPostblocks.Add(new MPSyntaxLanguageItem("psection_start$", "Mill", string.Empty, "STREAM", "Postblock call for NC section processing when line or character count is reached or exceeded to start section."));
            IntellisenseManager.MillPostblocks.Add(new MPSyntaxLanguageItem("psof$", "Mill", string.Empty, "TOOLCHANGE/EOF", "Postblock call for the start-of-file tool change. Used to perform the first tool change and rapid position."));
            IntellisenseManager.MillPostblocks.Add(new MPSyntaxLanguageItem("psof_end$", "Mill", string.Empty, "TOOLCHANGE/EOF", "This postblock is called after the call to psof is completed."));
            // psof_mlt$ is the multi-insert version of psof$, matching ptlchg_mlt$ and
            // ptlchg_mlt0$ in the tool change family.
            IntellisenseManager.MillPostblocks.Add(new MPSyntaxLanguageItem("psof_mlt$", "Mill", string.Empty, "TOOLCHANGE/EOF", "Postblock call for multi-insert type tools for start-of-file tool change."));
            IntellisenseManager.MillPostblocks.Add(new MPSyntaxLanguageItem("psof0$", "Mill", string.Empty, "TOOLCHANGE/EOF", "Postblock call for the start-of-file tool change. Used to perform the first tool change and rapid position. Only with zero tool number."));
            IntellisenseManager.MillPostblocks.Add(new MPSyntaxLanguageItem("psof00$", "Mill", string.Empty, "TOOLCHANGE/EOF", "Allow manipulation of data before calls to start-of-file postblocks."));
            // The eleven entries from psub_call_m$ to psub_st_tt$ are all labelled SUBPROGRAM. By
            // their help texts they split into _call, _end and _st forms, each with m, s or tt
            // variants.
            IntellisenseManager.MillPostblocks.Add(new MPSyntaxLanguageItem("psub_call_m$", "Mill", string.Empty, "SUBPROGRAM", "Subprogram postblock call for transform subprograms with single tool. Intended for NC output to call the subprogram. This postblock is called at the command variable c_msng."));
            IntellisenseManager.MillPostblocks.Add(new MPSyntaxLanguageItem("psub_call_mm$", "Mill", string.Empty, "SUBPROGRAM", "Subprogram postblock call for transform subprograms with multiple tools. Intended for NC output to call the subprogram. This postblock is called at the command variable c_mmlt."));
            IntellisenseManager.MillPostblocks.Add(new MPSyntaxLanguageItem("psub_call_s$", "Mill", string.Empty, "SUBPROGRAM", "Subprogram postblock call for non-transform subprograms. Intended for NC output to call the subprogram."));
            IntellisenseManager.MillPostblocks.Add(new MPSyntaxLanguageItem("psub_call_tt$", "Mill", string.Empty, "SUBPROGRAM", "Call to transform of transform sub."));
            IntellisenseManager.MillPostblocks.Add(new MPSyntaxLanguageItem("psub_end_m$", "Mill", string.Empty, "SUBPROGRAM", "Subprogram postblock call for transform subprograms. Intended for NC output to end the subprogram."));
            // psub_end_m_r$ is the only SUBPROGRAM entry whose name has an extra _r after the m
            // variant.
            IntellisenseManager.MillPostblocks.Add(new MPSyntaxLanguageItem("psub_end_m_r$", "Mill", string.Empty, "SUBPROGRAM", "End in main level after return to nesting level."));
            IntellisenseManager.MillPostblocks.Add(new MPSyntaxLanguageItem("psub_end_s$", "Mill", string.Empty, "SUBPROGRAM", "Subprogram postblock call for non-transform subprograms. Intended for NC output to end the subprogram."));
            IntellisenseManager.MillPostblocks.Add(new MPSyntaxLanguageItem("psub_end_tt$", "Mill", string.Empty, "SUBPROGRAM", "End in transform of transform sub."));
            IntellisenseManager.MillPostblocks.Add(new MPSyntaxLanguageItem("psub_st_m$", "Mill", string.Empty, "SUBPROGRAM", "Subprogram postblock call for transform subprograms. Intended for NC output to start the subprogram."));
            IntellisenseManager.MillPostblocks.Add(new MPSyntaxLanguageItem("psub_st_s$", "Mill", string.Empty, "SUBPROGRAM", "Subprogram postblock call for non-transform subprograms. Intended for NC output to start the subprogram."));
            IntellisenseManager.MillPostblocks.Add(new MPSyntaxLanguageItem("psub_st_tt$", "Mill", string.Empty, "SUBPROGRAM", "Header in transform of transform sub."));
            // psynclath$ is the only SYNC/AXIS COMBO entry. The tilde in its help text is a
            // literal character.
            IntellisenseManager.MillPostblocks.Add(new MPSyntaxLanguageItem("psynclath$", "Mill", string.Empty, "SYNC/AXIS COMBO", "Called when comment is preceded with ~."));
            IntellisenseManager.MillPostblocks.Add(new MPSyntaxLanguageItem("ptap$", "Mill", string.Empty, "DRILL", "Define canned drill cycle (feed in, dwell, spindle reverse, feed out)."));
            IntellisenseManager.MillPostblocks.Add(new MPSyntaxLanguageItem("ptap_2$", "Mill", string.Empty, "DRILL", "Drill additional points with the drill cycle established with define drill cycle (NCI Gcode 81)."));
            IntellisenseManager.MillPostblocks.Add(new MPSyntaxLanguageItem("ptlchg$", "Mill", string.Empty, "TOOLCHANGE/EOF", "Postblock call for an actual tool change. Used to perform the tool change and rapid position."));
            // ptlchg_end$ and ptlchg0_end$ carry the TOOLTABLE label, while ptlchg$ and ptlchg0$
            // carry TOOLCHANGE/EOF. Grouping items by the fourth argument therefore places each
            // _end entry apart from its main entry.
            IntellisenseManager.MillPostblocks.Add(new MPSyntaxLanguageItem("ptlchg_end$", "Mill", string.Empty, "TOOLTABLE", "This postblock is called after the call to ptlchg is completed."));
            IntellisenseManager.MillPostblocks.Add(new MPSyntaxLanguageItem("ptlchg_mlt$", "Mill", string.Empty, "TOOLCHANGE/EOF", "Postblock call for multi-insert type tools for an actual tool change."));
            IntellisenseManager.MillPostblocks.Add(new MPSyntaxLanguageItem("ptlchg_mlt0$", "Mill", string.Empty, "TOOLCHANGE/EOF", "Postblock call for multi-insert type tools for a null tool change. Null tool changes occur when moving from one chain to another."));
            IntellisenseManager.MillPostblocks.Add(new MPSyntaxLanguageItem("ptlchg0$", "Mill", string.Empty, "TOOLCHANGE/EOF", "Postblock call for a null tool change. Null tool changes occur when moving from one chain to another. The tool number does not change but tool planes, work offsets, subprograms or spindle speeds may be different."));
            IntellisenseManager.MillPostblocks.Add(new MPSyntaxLanguageItem("ptlchg0_end$", "Mill", string.Empty, "TOOLTABLE", "This postblock is called after the call to ptlchg0 is completed."));
            IntellisenseManager.MillPostblocks.Add(new MPSyntaxLanguageItem("ptlchg00$", "Mill", string.Empty, "TOOLCHANGE/EOF", "Allow manipulation of data before calls to actual and null tool change postblocks."));
            // ptlchg1002$ has the longest tool change text in this group. It describes the
            // tlchng_aft strategy inline as a single literal.
            IntellisenseManager.MillPostblocks.Add(new MPSyntaxLanguageItem("ptlchg1002$", "Mill", string.Empty, "TOOLCHANGE/EOF", "Postblock called with the tlchng_aft strategy on the actual NCI Gcode tool change. tlchng_aft strategy reads the first toolpath move after the tool change NCI Gcode and then calls the normal tool change postblock. This prevents skipping information on the first move after a tool change."));
            // ptoolend$ has the same text as mtoolend$ without the non-lathe sentence, including
            // the three posttype alternatives written with literal "//" markers.
            IntellisenseManager.MillPostblocks.Add(new MPSyntaxLanguageItem("ptoolend$", "Mill", string.Empty, "TOOLCHANGE/EOF", "The 1011 NCI Gcode is the first NCI line that starts the tool change series of NCI lines. This call is performed before any values are passed from the Miscellaneous Reals to output NC code to end the prior tool. // posttype = 1 and mtoolend, call postblock mtoolend // posttype = 2 and ltoolend, call postblock ltoolend // Otherwise, call postblock ptoolend."));
            // ptooltable$ and puid_list$ both refer to x_tooltable$ options. That name appears
            // only inside the help text and is not added as an entry here.
            IntellisenseManager.MillPostblocks.Add(new MPSyntaxLanguageItem("ptooltable$", "Mill", string.Empty, "TOOLTABLE", "This postblock is called with the enhanced tool table. See x_tooltable$ options."));
            IntellisenseManager.MillPostblocks.Add(new MPSyntaxLanguageItem("ptooltbl$", "Mill", string.Empty, "TOOLTABLE", "OBSOLETE"));
            IntellisenseManager.MillPostblocks.Add(new MPSyntaxLanguageItem("ptplane$", "Mill", string.Empty, "VECTOR", "OBSOLETE"));
            IntellisenseManager.MillPostblocks.Add(new MPSyntaxLanguageItem("ptransint$", "Mill", string.Empty, "MISC", "Entry postblock for 1032 line (misc ints for transform operations)."));
            IntellisenseManager.MillPostblocks.Add(new MPSyntaxLanguageItem("ptransreal$", "Mill", string.Empty, "MISC", "Entry postblock for 1033 line (misc reals for transform operations)."));
            IntellisenseManager.MillPostblocks.Add(new MPSyntaxLanguageItem("puid_list$", "Mill", string.Empty, "TOOLTABLE", "This postblock is called with the enhanced tool table for axis combination and axis component data. See x_tooltable$ options."));
            // By their help texts, pwrtt$ and pwrttparam$ both run during a preparatory read of
            // the NCI file, and pwrtt$ runs after the previous tool's lines have been read.
            IntellisenseManager.MillPostblocks.Add(new MPSyntaxLanguageItem("pwrtt$", "Mill", string.Empty, "TOOLTABLE", "Calls to this postblock occur on the tool change NCI Gcodes during a preparatory read of the NCI file. All NCI lines from the previous tool are read prior to the postblock call."));
            IntellisenseManager.MillPostblocks.Add(new MPSyntaxLanguageItem("pwrttparam$", "Mill", string.Empty, "TOOLTABLE", "Calls to this postblock occur during the preparatory read of the NCI file. The purpose of this postblock is to allow the parameter and comments to be captured during the pre-read routine."));
            // pz$, pz1$ and pzrapid$ close the list as LINEAR/ROTARY entries. pz1$ is marked
            // obsolete only through its description.
            IntellisenseManager.MillPostblocks.Add(new MPSyntaxLanguageItem("pz$", "Mill", string.Empty, "LINEAR/ROTARY", "Linear feed Z only."));
            IntellisenseManager.MillPostblocks.Add(new MPSyntaxLanguageItem("pz1$", "Mill", string.Empty, "LINEAR/ROTARY", "OBSOLETE"));
            // This is the final Add. After it the method simply returns, recording no count or
            // completion flag, so callers see its result only in the contents of MillPostblocks.
            IntellisenseManager.MillPostblocks.Add(new MPSyntaxLanguageItem("pzrapid$", "Mill", string.Empty, "LINEAR/ROTARY", "Linear rapid Z only."));
        }

    }
}
