/*
 * Fills IntellisenseManager.MillTurnPostblocks with 198 MPSyntaxLanguageItem entries, one for each
 * postblock name of the MP syntax language. Each one is built from five string literals: a name
 * ending in "$", the fixed string "MillTurn", an empty string, an upper-case category such as
 * DRILL or THREAD, and a description. The entries come in three runs by first letter. There are 29
 * "l" names whose text ends "Used for lathe toolpaths." in most cases, 26 "m" names marked for
 * non-lathe toolpaths, and 143 "p" names without either marker. BuildMillTurnPostblocks has no
 * fields of its own; the only state it touches is the collection it adds to, in the order written.
 */
namespace Editor.Common.SyntaxLanguages.MP
{
    /// <summary>
    /// Represents a MP NC file.
    /// </summary>
    public partial class MPSyntaxLanguage : SyntaxLanguageBase
    {
        /// <summary>
        /// Build MillTurn collection
        /// </summary>
        private void BuildMillTurnPostblocks()
        {
            // Every Add call in this method uses the same shape: the postblock name with its
            // trailing "$", the literal "MillTurn", an empty string, a category, then a
            // description. A new entry should follow that shape so it lines up with the other 197.
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("lbore1$", "MillTurn", "", "DRILL", "Define canned drill cycle (feed in, dwell, feed out). Used for lathe toolpaths."));
            // A name with a "_2" suffix pairs with the cycle-defining entry just above it. Here
            // lbore1$ defines the cycle and lbore1_2$ carries the text for drilling further points
            // with it. The same pairing repeats for each canned drill cycle in the l, m and p
            // runs.
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("lbore1_2$", "MillTurn", "", "DRILL", "Drill additional points with the drill cycle established with define drill cycle (NCI Gcode 81). Used for lathe toolpaths."));
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("lbore2$", "MillTurn", "", "DRILL", "Define canned drill cycle (feed in, dwell, stop spindle, rapid out). Used for lathe toolpaths."));
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("lbore2_2$", "MillTurn", "", "DRILL", "Drill additional points with the drill cycle established with define drill cycle (NCI Gcode 81). Used for lathe toolpaths."));
            // Descriptions are plain string literals. The NCI Gcode 81 sentence shared by most _2
            // entries is therefore typed out again in each literal, and a change to its wording
            // has to be made in every copy.
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("lchpbrk$", "MillTurn", "", "DRILL", "Define canned drill cycle (feed in, dwell, rapid to retract, rapid to clearance...). Used for lathe toolpaths."));
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("lchpbrk_2$", "MillTurn", "", "DRILL", "Drill additional points with the drill cycle established with define drill cycle (NCI Gcode 81). Used for lathe toolpaths."));
            // The " // " sequences sit inside the string literal, so C# reads them as text and not
            // as comments. The description passed to MPSyntaxLanguageItem contains them as
            // written.
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("lcir$", "MillTurn", "", "ARC", "Postblock call to output the circular move, where: // NCI Gcode 2: Arc move clockwise // NCI Gcode 3: Arc move counterclockwise. Used for lathe toolpaths."));
            // ldrill$ and lmisc2$ carry the same description text, so entries are told apart by
            // name, not by description.
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("ldrill$", "MillTurn", "", "DRILL", "Define canned drill cycle (feed in, dwell, rapid out). Used for lathe toolpaths."));
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("ldrill_2$", "MillTurn", "", "DRILL", "Drill additional points with the drill cycle established with define drill cycle (NCI Gcode 81). Used for lathe toolpaths."));
            // leof$ and leof0$ differ only in name and share one description. In the p run, peof0$
            // adds "Only with zero tool number.", which the l and m 0 variants leave out.
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("leof$", "MillTurn", "", "TOOLCHANGE/EOF", "Postblock call for the end-of-file. Used to generate the rapid return to home position and the end of NC file codes. Used for lathe toolpaths."));
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("leof0$", "MillTurn", "", "TOOLCHANGE/EOF", "Postblock call for the end-of-file. Used to generate the rapid return to home position and the end of NC file codes. Used for lathe toolpaths."));
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("llin$", "MillTurn", "", "LINEAR/ROTARY", "Linear move at feed rate. Used for lathe toolpaths."));
            // lmisc1$ repeats the description of lbore2$ word for word, as lmisc2$ repeats
            // ldrill$.
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("lmisc1$", "MillTurn", "", "DRILL", "Define canned drill cycle (feed in, dwell, stop spindle, rapid out). Used for lathe toolpaths."));
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("lmisc1_2$", "MillTurn", "", "DRILL", "Drill additional points with the drill cycle established with define drill cycle (NCI Gcode 81). Used for lathe toolpaths."));
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("lmisc2$", "MillTurn", "", "DRILL", "Define canned drill cycle (feed in, dwell, rapid out). Used for lathe toolpaths."));
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("lmisc2_2$", "MillTurn", "", "DRILL", "Drill additional points with the drill cycle established with define drill cycle (NCI Gcode 81). Used for lathe toolpaths."));
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("lpeck$", "MillTurn", "", "DRILL", "Define canned drill cycle (feed in, dwell, rapid reference, rapid clearance, feed in...). Used for lathe toolpaths."));
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("lpeck_2$", "MillTurn", "", "DRILL", "Drill additional points with the drill cycle established with define drill cycle (NCI Gcode 81). Used for lathe toolpaths."));
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("lrapid$", "MillTurn", "", "LINEAR/ROTARY", "Linear move at rapid rate. Used for lathe toolpaths."));
            // After the shared stem, the order is "$", then "_", then "0": lsof$, lsof_mlt$,
            // lsof0$. A new suffixed name should be placed by that rule to keep the run in name
            // order.
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("lsof$", "MillTurn", "", "TOOLCHANGE/EOF", "Postblock call for the start-of-file tool change. Used to perform the first tool change and rapid position. Used for lathe toolpaths."));
            // lsof_mlt$ is one of three l names with no m counterpart, along with ltlchg_mlt$ and
            // ltlchg_mlt0$. These three are also the only l descriptions that lack the closing
            // "Used for lathe toolpaths."
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("lsof_mlt$", "MillTurn", "", "TOOLCHANGE/EOF", "Postblock call for multi-insert type tools for start-of-file tool change."));
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("lsof0$", "MillTurn", "", "TOOLCHANGE/EOF", "Postblock call for the start-of-file tool change. Used to perform the first tool change and rapid position. Used for lathe toolpaths."));
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("ltap$", "MillTurn", "", "DRILL", "Define canned drill cycle (feed in, dwell, spindle reverse, feed out). Used for lathe toolpaths."));
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("ltap_2$", "MillTurn", "", "DRILL", "Drill additional points with the drill cycle established with define drill cycle (NCI Gcode 81). Used for lathe toolpaths."));
            // In the tool-change names, a trailing 0 marks the null tool change and its absence
            // the actual one. ltlchg$ here and ltlchg0$ further down form that pair, with the two
            // _mlt names sorted between them.
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("ltlchg$", "MillTurn", "", "TOOLCHANGE/EOF", "Postblock call for an actual tool change. Used to perform the tool change and rapid position. Used for lathe toolpaths."));
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("ltlchg_mlt$", "MillTurn", "", "TOOLCHANGE/EOF", "Postblock call for multi-insert type tools for an actual tool change."));
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("ltlchg_mlt0$", "MillTurn", "", "TOOLCHANGE/EOF", "Postblock call for multi-insert type tools for a null tool change. Null tool changes occur when moving from one chain to another."));
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("ltlchg0$", "MillTurn", "", "TOOLCHANGE/EOF", "Postblock call for a null tool change. Null tool changes occur when moving from one chain to another. The tool number does not change but tool planes, work offsets, subprograms or spindle speeds may be different. Used for lathe toolpaths."));
            // ltoolend$, mtoolend$ and ptoolend$ share one description, which names all three and
            // the posttype values that choose among them. The l and m copies only add their
            // toolpath sentence, so a change to that text means editing three literals.
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("ltoolend$", "MillTurn", "", "TOOLCHANGE/EOF", "The 1011 NCI Gcode is the first NCI line that starts the tool change series of NCI lines. This call is performed before any values are passed from the Miscellaneous Reals to output NC code to end the prior tool. // posttype = 1 and mtoolend, call postblock mtoolend // posttype = 2 and ltoolend, call postblock ltoolend // Otherwise, call postblock ptoolend. Used for lathe toolpaths."));
            // The m run starts here and mirrors the l run entry for entry, with "Used for
            // non-lathe toolpaths." in place of "Used for lathe toolpaths.". Its 26 names are the
            // l names with the first letter changed, minus the three _mlt names.
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("mbore1$", "MillTurn", "", "DRILL", "Define canned drill cycle (feed in, dwell, feed out). Used for non-lathe toolpaths."));
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("mbore1_2$", "MillTurn", "", "DRILL", "Drill additional points with the drill cycle established with define drill cycle (NCI Gcode 81). Used for non-lathe toolpaths."));
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("mbore2$", "MillTurn", "", "DRILL", "Define canned drill cycle (feed in, dwell, stop spindle, rapid out). Used for non-lathe toolpaths."));
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("mbore2_2$", "MillTurn", "", "DRILL", "Drill additional points with the drill cycle established with define drill cycle (NCI Gcode 81). Used for non-lathe toolpaths."));
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("mchpbrk$", "MillTurn", "", "DRILL", "Define canned drill cycle (feed in, dwell, rapid to retract, rapid to clearance...). Used for non-lathe toolpaths."));
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("mchpbrk_2$", "MillTurn", "", "DRILL", "Drill additional points with the drill cycle established with define drill cycle (NCI Gcode 81). Used for non-lathe toolpaths."));
            // mcir$ uses the same ARC text as lcir$ and pcir$, including the " // " separators
            // inside the literal; only the closing toolpath sentence differs.
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("mcir$", "MillTurn", "", "ARC", "Postblock call to output the circular move, where: // NCI Gcode 2: Arc move clockwise // NCI Gcode 3: Arc move counterclockwise. Used for non-lathe toolpaths."));
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("mdrill$", "MillTurn", "", "DRILL", "Define canned drill cycle (feed in, dwell, rapid out). Used for non-lathe toolpaths."));
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("mdrill_2$", "MillTurn", "", "DRILL", "Drill additional points with the drill cycle established with define drill cycle (NCI Gcode 81). Used for non-lathe toolpaths."));
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("meof$", "MillTurn", "", "TOOLCHANGE/EOF", "Postblock call for the end-of-file. Used to generate the rapid return to home position and the end of NC file codes. Used for non-lathe toolpaths."));
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("meof0$", "MillTurn", "", "TOOLCHANGE/EOF", "Postblock call for the end-of-file. Used to generate the rapid return to home position and the end of NC file codes. Used for non-lathe toolpaths."));
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("mlin$", "MillTurn", "", "LINEAR/ROTARY", "Linear move at feed rate. Used for non-lathe toolpaths."));
            // mmisc1$ repeats the text of mbore2$ and mmisc2$ repeats mdrill$, the same
            // duplication as in the l run.
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("mmisc1$", "MillTurn", "", "DRILL", "Define canned drill cycle (feed in, dwell, stop spindle, rapid out). Used for non-lathe toolpaths."));
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("mmisc1_2$", "MillTurn", "", "DRILL", "Drill additional points with the drill cycle established with define drill cycle (NCI Gcode 81). Used for non-lathe toolpaths."));
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("mmisc2$", "MillTurn", "", "DRILL", "Define canned drill cycle (feed in, dwell, rapid out). Used for non-lathe toolpaths."));
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("mmisc2_2$", "MillTurn", "", "DRILL", "Drill additional points with the drill cycle established with define drill cycle (NCI Gcode 81). Used for non-lathe toolpaths."));
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("mpeck$", "MillTurn", "", "DRILL", "Define canned drill cycle (feed in, dwell, rapid reference, rapid clearance, feed in...). Used for non-lathe toolpaths."));
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("mpeck_2$", "MillTurn", "", "DRILL", "Drill additional points with the drill cycle established with define drill cycle (NCI Gcode 81). Used for non-lathe toolpaths."));
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("mrapid$", "MillTurn", "", "LINEAR/ROTARY", "Linear move at rapid rate. Used for non-lathe toolpaths."));
            // msof$ is followed directly by msof0$, because the m run has no msof_mlt$ to sit
            // between them.
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("msof$", "MillTurn", "", "TOOLCHANGE/EOF", "Postblock call for the start-of-file tool change. Used to perform the first tool change and rapid position. Used for non-lathe toolpaths."));
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("msof0$", "MillTurn", "", "TOOLCHANGE/EOF", "Postblock call for the start-of-file tool change. Used to perform the first tool change and rapid position. Used for non-lathe toolpaths."));
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("mtap$", "MillTurn", "", "DRILL", "Define canned drill cycle (feed in, dwell, spindle reverse, feed out). Used for non-lathe toolpaths."));
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("mtap_2$", "MillTurn", "", "DRILL", "Drill additional points with the drill cycle established with define drill cycle (NCI Gcode 81). Used for non-lathe toolpaths."));
            // mtlchg$ is followed by mtlchg0$ with no _mlt names in between. This is where the m
            // run departs from the l run's ltlchg group.
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("mtlchg$", "MillTurn", "", "TOOLCHANGE/EOF", "Postblock call for an actual tool change. Used to perform the tool change and rapid position. Used for non-lathe toolpaths."));
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("mtlchg0$", "MillTurn", "", "TOOLCHANGE/EOF", "Postblock call for a null tool change. Null tool changes occur when moving from one chain to another. The tool number does not change but tool planes, work offsets, subprograms or spindle speeds may be different. Used for non-lathe toolpaths."));
            // mtoolend$ closes the m run. The names after it start with p, and their descriptions
            // carry neither the lathe nor the non-lathe sentence.
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("mtoolend$", "MillTurn", "", "TOOLCHANGE/EOF", "The 1011 NCI Gcode is the first NCI line that starts the tool change series of NCI lines. This call is performed before any values are passed from the Miscellaneous Reals to output NC code to end the prior tool. // posttype = 1 and mtoolend, call postblock mtoolend // posttype = 2 and ltoolend, call postblock ltoolend // Otherwise, call postblock ptoolend. Used for non-lathe toolpaths."));
            // The p run is the largest group, 143 entries from pbore1$ to pzrapid$. Besides the
            // drill, arc, motion and tool-change names shared with l and m, it holds categories
            // those runs never use, such as THREAD, SUBPROGRAM, COMMENT and PART HANDLING.
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("pbore1$", "MillTurn", "", "DRILL", "Define canned drill cycle (feed in, dwell, feed out)."));
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("pbore1_2$", "MillTurn", "", "DRILL", "Drill additional points with the drill cycle established with define drill cycle (NCI Gcode 81)."));
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("pbore2$", "MillTurn", "", "DRILL", "Define canned drill cycle (feed in, dwell, stop spindle, rapid out)."));
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("pbore2_2$", "MillTurn", "", "DRILL", "Drill additional points with the drill cycle established with define drill cycle (NCI Gcode 81)."));
            // pbreaks_in$ and pbreaks_out$ are the only SPECIAL CYCLES entries, and both carry the
            // same bracketed text.
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("pbreaks_in$", "MillTurn", "", "SPECIAL CYCLES", "[Reserved for future use]."));
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("pbreaks_out$", "MillTurn", "", "SPECIAL CYCLES", "[Reserved for future use]."));
            // pcancelcc$ is the only CUTTER COMPENSATION entry. Its text says OBSOLETE after other
            // words, unlike the entries below whose whole description is the single word OBSOLETE.
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("pcancelcc$", "MillTurn", "", "CUTTER COMPENSATION", "Cancel cutter compensation postblock. OBSOLETE, Gcode 1004"));
            // pcanceldc$ is a DRILL entry with no _2 companion. In this list, _2 names follow only
            // entries whose text defines a canned cycle.
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("pcanceldc$", "MillTurn", "", "DRILL", "Cancel canned drill cycle."));
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("pchpbrk$", "MillTurn", "", "DRILL", "Define canned drill cycle (feed in, dwell, rapid to retract, rapid to clearance...)."));
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("pchpbrk_2$", "MillTurn", "", "DRILL", "Drill additional points with the drill cycle established with define drill cycle (NCI Gcode 81)."));
            // PART HANDLING gathers seven names spread through the alphabet: pchuck$,
            // pmiscop_999$, pstck_bar_fd$, pstck_flip$, pstck_trans$, psteadyrest$ and
            // ptailstock$.
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("pchuck$", "MillTurn", "", "PART HANDLING", "Lathe Chuck."));
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("pcir$", "MillTurn", "", "ARC", "Postblock call to output the circular move, where: // NCI Gcode 2: Arc move clockwise // NCI Gcode 3: Arc move counterclockwise."));
            // The ARC names show a pattern that repeats for linear moves, drilling and 5-axis
            // data. A 0 name adjusts NCI data before the normal calls, then comes the main name,
            // then an _end name called afterwards. Examples are pcir0$, pcir$, pcir_end$ and
            // plin0$, plin$, plin_end$.
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("pcir_end$", "MillTurn", "", "ARC", "This postblock is called after all calls to pcir are completed."));
            // Name order places pcir0$ after pcir_end$, even though its text says it runs before
            // the circular-move calls; the list follows names, not call sequence.
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("pcir0$", "MillTurn", "", "ARC", "This postblock allows manipulation of circular motion NCI data prior to the normal postblock calls for circular moves."));
            // pcir1$, pcir2$ and pcir3$ have only the word OBSOLETE as description. They are still
            // added like the others, and among the five arguments the description is the only one
            // that shows their status.
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("pcir1$", "MillTurn", "", "ARC", "OBSOLETE"));
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("pcir2$", "MillTurn", "", "ARC", "OBSOLETE"));
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("pcir3$", "MillTurn", "", "ARC", "OBSOLETE"));
            // The COMMENT entries describe one sequence across several names. pcomment0$ runs for
            // each comment read, pcomment$ outputs them, and pcomment_end$ follows the output loop
            // and resets comm_cnt$.
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("pcomment$", "MillTurn", "", "COMMENT", "Postblock call for NC output of NCI file comments. If the command variable comment$ is in the post customization file, comments before the tool change in the NCI file are buffered for output at the command word."));
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("pcomment_999$", "MillTurn", "", "COMMENT", "Called at the NCI 999 line for probing and manual entry operations."));
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("pcomment_end$", "MillTurn", "", "COMMENT", "This postblock is called after the comment output loop (calls to the pcomment postblock). The comm_cnt$ variable is reset to zero on this call."));
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("pcomment_probe$", "MillTurn", "", "COMMENT", "Output postblock for Renishaw probe data."));
            // Names such as scomm0$ and comm_cnt$ inside description text are only text. This
            // method does not add them as items, so they are not part of the collection built
            // here.
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("pcomment0$", "MillTurn", "", "COMMENT", "This postblock is called every time a comment is read in from the NCI file. This allows the post to examine NCI comments and the actual comment string, which is passed in the pre-defined string variable scomm0$. You can also examine the value in the variable comm_cnt$."));
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("pdrill$", "MillTurn", "", "DRILL", "Define canned drill cycle (feed in, dwell, rapid out)."));
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("pdrill_2$", "MillTurn", "", "DRILL", "Drill additional points with the drill cycle established with define drill cycle (NCI Gcode 81)."));
            // pdrill0$ is the pre-call name for drilling. Its after-call counterpart is pdrl_end$,
            // not pdrill_end$, and in name order the OBSOLETE pdrill3$ to pdrill50$ sit between
            // them.
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("pdrill0$", "MillTurn", "", "DRILL", "This postblock allows manipulation of drill cycle NCI data prior to the normal postblock calls for drilling output (canned or long code)."));
            // Names compare character by character, not by number. That is why pdrill30$ comes
            // before pdrill5$: the first differing characters are '3' and '5'.
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("pdrill3$", "MillTurn", "", "DRILL", "OBSOLETE"));
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("pdrill30$", "MillTurn", "", "DRILL", "OBSOLETE"));
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("pdrill5$", "MillTurn", "", "DRILL", "OBSOLETE"));
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("pdrill50$", "MillTurn", "", "DRILL", "OBSOLETE"));
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("pdrl_end$", "MillTurn", "", "DRILL", "This postblock is called after all calls to the active canned cycle postblock are completed."));
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("pdrlcst$", "MillTurn", "", "DRILL", "Define custom canned drill cycle."));
            // pdrlcst_2$ is the one _2 entry whose wording departs from the shared NCI Gcode 81
            // sentence. It mentions custom cycles and contains a " // " inside the literal.
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("pdrlcst_2$", "MillTurn", "", "DRILL", "Drill additional points with the custom canned drill cycles // (NCI Gcode 81)."));
            // PARAMETER holds four names: pdump$, pmachineinfo$, pnci20000$ and pparameter$.
            // pwrttparam$, despite its name, is filed under TOOLTABLE.
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("pdump$", "MillTurn", "", "PARAMETER", "Called by query functions in parameter dump mode."));
            // pdwl_spd$ is the only SPINDLE entry in the list.
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("pdwl_spd$", "MillTurn", "", "SPINDLE", "Output dwell, spindle speed and direction changes."));
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("peof$", "MillTurn", "", "TOOLCHANGE/EOF", "Postblock call for the end-of-file. Used to generate the rapid return to home position and the end of NC file codes."));
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("peof0$", "MillTurn", "", "TOOLCHANGE/EOF", "Postblock call for the end-of-file. Used to generate the rapid return to home position and the end of NC file codes. Only with zero tool number."));
            // peof00$, psof00$ and ptlchg00$ use a double 0 for the step that runs before their
            // group. Each sorts after its single-0 name, as peof0$ before peof00$ shows.
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("peof00$", "MillTurn", "", "TOOLCHANGE/EOF", "Allow manipulation of data before calls to end-of-file postblocks."));
            // LATHE TURN CYCLE has six names under two prefixes, pfcc_ and prcc_. These sort
            // apart, so the group is split in the list.
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("pfcc_call$", "MillTurn", "", "LATHE TURN CYCLE", "Lathe canned turning cycle postblock call to output NC code for finish path recall."));
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("pfcc_end$", "MillTurn", "", "LATHE TURN CYCLE", "Lathe canned turning cycle postblock call to output NC code for end of finish path."));
            // THREAD is also split by name order: the four pg names here and the fifteen pth names
            // further on, 19 entries in all.
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("pg32$", "MillTurn", "", "THREAD", "Traditional longhand threading postblock call."));
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("pg32e$", "MillTurn", "", "THREAD", "Longhand threading postblock at end of cycle."));
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("pg76$", "MillTurn", "", "THREAD", "Lathe canned thread cycle postblock call."));
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("pg92$", "MillTurn", "", "THREAD", "Selection is for box thread; 'thdtype ' is set to 2."));
            // PRE/POST PROCESS covers four names spread through the alphabet: pheader$, ppost$,
            // pprep$ and pq$.
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("pheader$", "MillTurn", "", "PRE/POST PROCESS", "Write the beginning of the NC program. Normally, the beginning of the tape or file header is coded in this postblock."));
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("plin$", "MillTurn", "", "LINEAR/ROTARY", "Linear move at feed rate."));
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("plin_end$", "MillTurn", "", "LINEAR/ROTARY", "This postblock is called after all calls to plin are completed."));
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("plin0$", "MillTurn", "", "LINEAR/ROTARY", "This postblock allows manipulation of linear motion NCI data prior to the normal postblock calls for linear moves."));
            // plin1$ to plin3$, like pcir1$ to pcir3$, are OBSOLETE entries kept in the collection
            // beside the current plin names.
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("plin1$", "MillTurn", "", "LINEAR/ROTARY", "OBSOLETE"));
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("plin2$", "MillTurn", "", "LINEAR/ROTARY", "OBSOLETE"));
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("plin3$", "MillTurn", "", "LINEAR/ROTARY", "OBSOLETE"));
            // rd_md$, rd_cd$ and rd_tlpathgrp$ in this description end in "$" like the registered
            // names, but they are only text and are not added by any Add call here.
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("pmachineinfo$", "MillTurn", "", "PARAMETER", "Used to read parameters from machine definition, control definition, or machine group properties. Called automatically with rd_md$, rd_cd$, or rd_tlpathgrp$ commands."));
            // VECTOR has 11 entries, 7 of them marked OBSOLETE: pmat$, pmx1$, pmx2$, prot$,
            // prot0$, protofs$ and ptplane$.
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("pmat$", "MillTurn", "", "VECTOR", "OBSOLETE"));
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("pmisc1$", "MillTurn", "", "DRILL", "Define canned drill cycle (feed in, dwell, stop spindle, rapid out)."));
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("pmisc1_2$", "MillTurn", "", "DRILL", "Drill additional points with the drill cycle established with define drill cycle (NCI Gcode 81)."));
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("pmisc2$", "MillTurn", "", "DRILL", "Define canned drill cycle (feed in, dwell, rapid out)."));
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("pmisc2_2$", "MillTurn", "", "DRILL", "Drill additional points with the drill cycle established with define drill cycle (NCI Gcode 81)."));
            // The Gcode numbers in the MISC descriptions appear only as text: 1012 for integers,
            // 1013 for parameters and 1011 for reals. The transform pair ptransint$ and
            // ptransreal$ further down cites 1032 and 1033.
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("pmiscint$", "MillTurn", "", "MISC", "Access miscellaneous integers (Gcode 1012)."));
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("pmiscop_999$", "MillTurn", "", "PART HANDLING", "Called at the NCI 999 line for lathe part handling."));
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("pmiscparam$", "MillTurn", "", "MISC", "Access miscellaneous parameters (Gcode 1013)."));
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("pmiscreal$", "MillTurn", "", "MISC", "Access miscellaneous reals (Gcode 1011)."));
            // pmx$, pmx_end$ and pmx0$ sort like the pcir group. The 0 name therefore comes last
            // of the three, although its text describes work done ahead of the 5-axis output.
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("pmx$", "MillTurn", "", "VECTOR", "The postblock is for 5-axis NC output specific to the NCI Gcode 11."));
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("pmx_end$", "MillTurn", "", "VECTOR", "This postblock is called after the call to pmx is completed."));
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("pmx0$", "MillTurn", "", "VECTOR", "The purpose of this postblock is to allow calculations and customization in the post customization file of 5 axis and tool plane NCI data."));
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("pmx1$", "MillTurn", "", "VECTOR", "OBSOLETE"));
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("pmx2$", "MillTurn", "", "VECTOR", "OBSOLETE"));
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("pnci20000$", "MillTurn", "", "PARAMETER", "Allow access to buffered comments from the 20000s NCI lines"));
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("pparameter$", "MillTurn", "", "PARAMETER", "The purpose of this postblock is to allow the operation and tool parameters to be captured during the normal processing of the NCI file."));
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("ppeck$", "MillTurn", "", "DRILL", "Define canned drill cycle (feed in, dwell, rapid reference, rapid clearance, feed in...)."));
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("ppeck_2$", "MillTurn", "", "DRILL", "Drill additional points with the drill cycle established with define drill cycle (NCI Gcode 81)."));
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("ppost$", "MillTurn", "", "PRE/POST PROCESS", "This postblock is used to process the NC output files after the normal posting process is complete. Files can be renamed, opened, and modified by the post writer."));
            // pprep$ and pq$ start with the same sentence. pprep$ adds that it is called before
            // the NCI and NC files are opened and allows no NC output, which is the only
            // difference between the two texts.
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("pprep$", "MillTurn", "", "PRE/POST PROCESS", "This postblock is used to manipulate any post variables after the post customization file has been parsed and the variable initializations are complete. This is called before the NCI and NC files are opened--no NC output is allowed!"));
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("pq$", "MillTurn", "", "PRE/POST PROCESS", "This postblock is used to manipulate any post variables after the post customization file has been parsed and the variable initializations are complete."));
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("prapid$", "MillTurn", "", "LINEAR/ROTARY", "Linear move at rapid rate."));
            // prcc_call_end$ comes before prcc_call_st$ because "e" sorts before "s". The list
            // follows name order, not the order in which the calls happen.
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("prcc_call_end$", "MillTurn", "", "LATHE TURN CYCLE", "Lathe canned turning cycle postblock call to output NC code for end of finish path."));
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("prcc_call_st$", "MillTurn", "", "LATHE TURN CYCLE", "Lathe canned turning cycle postblock call to output NC code for start of finish path."));
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("prcc_jump_move$", "MillTurn", "", "LATHE TURN CYCLE", "Lathe canned turning cycle: postblock call at flag for jump to end of roughing cycle."));
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("prcc_setup$", "MillTurn", "", "LATHE TURN CYCLE", "Lathe canned turning cycle postblock call to capture roughing tool information. This postblock is called at the command variable c_rcc_setup$."));
            // matm1 through matm9 and the vtlofs names in this text are not registered as items
            // here; only the first argument of each Add names an entry.
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("prd1000$", "MillTurn", "", "VECTOR", "Intended to allow user to access matm1 through matm9 and vtlofsx, vtlofsy, vtlofsz."));
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("prot$", "MillTurn", "", "VECTOR", "OBSOLETE"));
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("prot0$", "MillTurn", "", "VECTOR", "OBSOLETE"));
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("protofs$", "MillTurn", "", "VECTOR", "OBSOLETE"));
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("pscomm0$", "MillTurn", "", "COMMENT", "Postblock call for NC output of NCI file comments without buffering. Called when NCI comment line is processed."));
            // The two STREAM entries share one description except for the words end and start, and
            // name order puts psection_end$ first.
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("psection_end$", "MillTurn", "", "STREAM", "Postblock call for NC section processing when line or character count is reached or exceeded to end section."));
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("psection_start$", "MillTurn", "", "STREAM", "Postblock call for NC section processing when line or character count is reached or exceeded to start section."));
            // The psof names show the full suffix order used across the list: psof$, psof_end$,
            // psof_mlt$, psof0$, psof00$. In each case "$" comes before "_" and "_" comes before
            // digits.
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("psof$", "MillTurn", "", "TOOLCHANGE/EOF", "Postblock call for the start-of-file tool change. Used to perform the first tool change and rapid position."));
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("psof_end$", "MillTurn", "", "TOOLCHANGE/EOF", "This postblock is called after the call to psof is completed."));
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("psof_mlt$", "MillTurn", "", "TOOLCHANGE/EOF", "Postblock call for multi-insert type tools for start-of-file tool change."));
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("psof0$", "MillTurn", "", "TOOLCHANGE/EOF", "Postblock call for the start-of-file tool change. Used to perform the first tool change and rapid position. Only with zero tool number."));
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("psof00$", "MillTurn", "", "TOOLCHANGE/EOF", "Allow manipulation of data before calls to start-of-file postblocks."));
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("pstck_bar_fd$", "MillTurn", "", "PART HANDLING", "Lathe Stock Advance (Bar-Feed/Pull)."));
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("pstck_flip$", "MillTurn", "", "PART HANDLING", "Lathe Stock Flip."));
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("pstck_trans$", "MillTurn", "", "PART HANDLING", "Lathe Stock Transfer."));
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("psteadyrest$", "MillTurn", "", "PART HANDLING", "Lathe SteadyRest."));
            // SUBPROGRAM's 11 names sort by call, end and st before their type suffix. Calls, ends
            // and starts therefore each form a block, instead of sitting together for each
            // subprogram type.
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("psub_call_m$", "MillTurn", "", "SUBPROGRAM", "Subprogram postblock call for transform subprograms with single tool. Intended for NC output to call the subprogram. This postblock is called at the command variable c_msng."));
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("psub_call_mm$", "MillTurn", "", "SUBPROGRAM", "Subprogram postblock call for transform subprograms with multiple tools. Intended for NC output to call the subprogram. This postblock is called at the command variable c_mmlt."));
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("psub_call_s$", "MillTurn", "", "SUBPROGRAM", "Subprogram postblock call for non-transform subprograms. Intended for NC output to call the subprogram."));
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("psub_call_tt$", "MillTurn", "", "SUBPROGRAM", "Call to transform of transform sub."));
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("psub_end_m$", "MillTurn", "", "SUBPROGRAM", "Subprogram postblock call for transform subprograms. Intended for NC output to end the subprogram."));
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("psub_end_m_r$", "MillTurn", "", "SUBPROGRAM", "End in main level after return to nesting level."));
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("psub_end_s$", "MillTurn", "", "SUBPROGRAM", "Subprogram postblock call for non-transform subprograms. Intended for NC output to end the subprogram."));
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("psub_end_tt$", "MillTurn", "", "SUBPROGRAM", "End in transform of transform sub."));
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("psub_st_m$", "MillTurn", "", "SUBPROGRAM", "Subprogram postblock call for transform subprograms. Intended for NC output to start the subprogram."));
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("psub_st_s$", "MillTurn", "", "SUBPROGRAM", "Subprogram postblock call for non-transform subprograms. Intended for NC output to start the subprogram."));
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("psub_st_tt$", "MillTurn", "", "SUBPROGRAM", "Header in transform of transform sub."));
            // psynclath$ is the only SYNC/AXIS COMBO entry, and the "~" in its text is part of the
            // description string.
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("psynclath$", "MillTurn", "", "SYNC/AXIS COMBO", "Called when comment is preceded with ~."));
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("ptailstock$", "MillTurn", "", "PART HANDLING", "Lathe Tailstock."));
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("ptap$", "MillTurn", "", "DRILL", "Define canned drill cycle (feed in, dwell, spindle reverse, feed out)."));
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("ptap_2$", "MillTurn", "", "DRILL", "Drill additional points with the drill cycle established with define drill cycle (NCI Gcode 81)."));
            // pthd_end$ sorts before pthdext$ because "_" comes ahead of letters in this order,
            // the same rule that puts _end names before longer stems elsewhere.
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("pthd_end$", "MillTurn", "", "THREAD", "This postblock is called after the calls to the threading postblocks are completed."));
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("pthdext$", "MillTurn", "", "THREAD", "Allows overwriting values used in external thread calculations before the threading routine calls."));
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("pthdface$", "MillTurn", "", "THREAD", "Allows overwriting values used in face thread calculations before the threading routine calls."));
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("pthdint$", "MillTurn", "", "THREAD", "Allows overwriting values used in internal thread calculations before the threading routine calls."));
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("pthread0$", "MillTurn", "", "THREAD", "Allows access to thread variables after the NCI line is read and before the lathe thread routines are called."));
            // pthrg32_1$ to pthrg32_4$ all carry one description that lists all four steps, so
            // each of the four entries shows the whole pass sequence.
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("pthrg32_1$", "MillTurn", "", "THREAD", "Each postblock is called in turn for each thread pass: // pthrg32_1: Rapid start position at thread start and above thread cut. // pthrg32_2: Position at cut level before the thread pass. // pthrg32_3: Thread move to the end of the thread cut. // pthrg32_4: Retract position from the end of the thread cut."));
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("pthrg32_2$", "MillTurn", "", "THREAD", "Each postblock is called in turn for each thread pass: // pthrg32_1: Rapid start position at thread start and above thread cut. // pthrg32_2: Position at cut level before the thread pass. // pthrg32_3: Thread move to the end of the thread cut. // pthrg32_4: Retract position from the end of the thread cut."));
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("pthrg32_3$", "MillTurn", "", "THREAD", "Each postblock is called in turn for each thread pass: // pthrg32_1: Rapid start position at thread start and above thread cut. // pthrg32_2: Position at cut level before the thread pass. // pthrg32_3: Thread move to the end of the thread cut. // pthrg32_4: Retract position from the end of the thread cut."));
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("pthrg32_4$", "MillTurn", "", "THREAD", "Each postblock is called in turn for each thread pass: // pthrg32_1: Rapid start position at thread start and above thread cut. // pthrg32_2: Position at cut level before the thread pass. // pthrg32_3: Thread move to the end of the thread cut. // pthrg32_4: Retract position from the end of the thread cut."));
            // pthrg32_chain$ sorts after pthrg32_4$ because letters follow digits in the order
            // used here. Its text marks it FUTURE.
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("pthrg32_chain$", "MillTurn", "", "THREAD", "FUTURE: This postblock will be called for custom thread toolpaths for thread chain points between the start and end point."));
            // pthrg76_1$ stands alone. Unlike the 32 and 92 sets, there are no _2 to _4 entries
            // for the 76 cycle.
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("pthrg76_1$", "MillTurn", "", "THREAD", "Calculate the position of the lathe canned thread cycle start."));
            // The pthrg92 set repeats the four-entry pattern of pthrg32, with one shared
            // description naming all four steps and 92 in place of 32.
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("pthrg92_1$", "MillTurn", "", "THREAD", "Each postblock is called in turn for each thread pass: // pthrg92_1: Rapid start position at thread start and above thread cut. // pthrg92_2: Position at cut level before the thread pass. // pthrg92_3: Thread move to the end of the thread cut. // pthrg92_4: Retract position from the end of the thread cut."));
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("pthrg92_2$", "MillTurn", "", "THREAD", "Each postblock is called in turn for each thread pass: // pthrg92_1: Rapid start position at thread start and above thread cut. // pthrg92_2: Position at cut level before the thread pass. // pthrg92_3: Thread move to the end of the thread cut. // pthrg92_4: Retract position from the end of the thread cut."));
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("pthrg92_3$", "MillTurn", "", "THREAD", "Each postblock is called in turn for each thread pass: // pthrg92_1: Rapid start position at thread start and above thread cut. // pthrg92_2: Position at cut level before the thread pass. // pthrg92_3: Thread move to the end of the thread cut. // pthrg92_4: Retract position from the end of the thread cut."));
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("pthrg92_4$", "MillTurn", "", "THREAD", "Each postblock is called in turn for each thread pass: // pthrg92_1: Rapid start position at thread start and above thread cut. // pthrg92_2: Position at cut level before the thread pass. // pthrg92_3: Thread move to the end of the thread cut. // pthrg92_4: Retract position from the end of the thread cut."));
            // The ptlchg group runs ptlchg$, ptlchg_end$, ptlchg_mlt$, ptlchg_mlt0$, ptlchg0$,
            // ptlchg0_end$, ptlchg00$, ptlchg1002$. ptlchg1002$ is last because, after the shared
            // "ptlchg", "10" sorts after "00".
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("ptlchg$", "MillTurn", "", "TOOLCHANGE/EOF", "Postblock call for an actual tool change. Used to perform the tool change and rapid position."));
            // ptlchg_end$ and ptlchg0_end$ are filed under TOOLTABLE, while the tool-change names
            // around them use TOOLCHANGE/EOF. The category is set separately for each entry and
            // does not follow from the name.
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("ptlchg_end$", "MillTurn", "", "TOOLTABLE", "This postblock is called after the call to ptlchg is completed."));
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("ptlchg_mlt$", "MillTurn", "", "TOOLCHANGE/EOF", "Postblock call for multi-insert type tools for an actual tool change."));
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("ptlchg_mlt0$", "MillTurn", "", "TOOLCHANGE/EOF", "Postblock call for multi-insert type tools for a null tool change. Null tool changes occur when moving from one chain to another."));
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("ptlchg0$", "MillTurn", "", "TOOLCHANGE/EOF", "Postblock call for a null tool change. Null tool changes occur when moving from one chain to another. The tool number does not change but tool planes, work offsets, subprograms or spindle speeds may be different."));
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("ptlchg0_end$", "MillTurn", "", "TOOLTABLE", "This postblock is called after the call to ptlchg0 is completed."));
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("ptlchg00$", "MillTurn", "", "TOOLCHANGE/EOF", "Allow manipulation of data before calls to actual and null tool change postblocks."));
            // ptlchg1002$ is the only tool-change name built with an NCI Gcode number. Its
            // description is the longest in the TOOLCHANGE/EOF category.
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("ptlchg1002$", "MillTurn", "", "TOOLCHANGE/EOF", "Postblock called with the tlchng_aft strategy on the actual NCI Gcode tool change. tlchng_aft strategy reads the first toolpath move after the tool change NCI Gcode and then calls the normal tool change postblock. This prevents skipping information on the first move after a tool change."));
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("ptoolend$", "MillTurn", "", "TOOLCHANGE/EOF", "The 1011 NCI Gcode is the first NCI line that starts the tool change series of NCI lines. This call is performed before any values are passed from the Miscellaneous Reals to output NC code to end the prior tool. // posttype = 1 and mtoolend, call postblock mtoolend // posttype = 2 and ltoolend, call postblock ltoolend // Otherwise, call postblock ptoolend."));
            // ptooltable$ and puid_list$ both refer to x_tooltable$ options, a name that appears
            // only in description text here.
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("ptooltable$", "MillTurn", "", "TOOLTABLE", "This postblock is called with the enhanced tool table. See x_tooltable$ options."));
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("ptooltbl$", "MillTurn", "", "TOOLTABLE", "OBSOLETE"));
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("ptplane$", "MillTurn", "", "VECTOR", "OBSOLETE"));
            // ptransint$ and ptransreal$ are the last two of the five MISC entries and sort
            // together under their shared ptrans prefix.
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("ptransint$", "MillTurn", "", "MISC", "Entry postblock for 1032 line (misc ints for transform operations)."));
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("ptransreal$", "MillTurn", "", "MISC", "Entry postblock for 1033 line (misc reals for transform operations)."));
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("puid_list$", "MillTurn", "", "TOOLTABLE", "This postblock is called with the enhanced tool table for axis combination and axis component data. See x_tooltable$ options."));
            // pwrtt$ and pwrttparam$ are the TOOLTABLE names whose text ties them to the
            // preparatory read of the NCI file.
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("pwrtt$", "MillTurn", "", "TOOLTABLE", "Calls to this postblock occur on the tool change NCI Gcodes during a preparatory read of the NCI file. All NCI lines from the previous tool are read prior to the postblock call."));
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("pwrttparam$", "MillTurn", "", "TOOLTABLE", "Calls to this postblock occur during the preparatory read of the NCI file. The purpose of this postblock is to allow the parameter and comments to be captured during the pre-read routine."));
            // pz$, pz1$ and pzrapid$ close the p run. pz1$ is OBSOLETE and sits between the other
            // two in name order.
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("pz$", "MillTurn", "", "LINEAR/ROTARY", "Linear feed Z only."));
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("pz1$", "MillTurn", "", "LINEAR/ROTARY", "OBSOLETE"));
            // pzrapid$ is the last of the 198 entries, and nothing after this Add changes the
            // collection. The method adds without checking existing contents, so whether a second
            // call repeats every name depends on what MillTurnPostblocks does with duplicates.
            IntellisenseManager.MillTurnPostblocks.Add(new MPSyntaxLanguageItem("pzrapid$", "MillTurn", "", "LINEAR/ROTARY", "Linear rapid Z only."));
        }
    }
}
