/*
 * Registers a fixed catalogue of lathe postblock names by building one MPSyntaxLanguageItem per
 * name and appending it to IntellisenseManager.LathePostblocks. All of the work happens in a
 * single private method of the partial MPSyntaxLanguage class, which derives from
 * SyntaxLanguageBase in the ActiproSoftware text library. The method reads no state, takes no
 * input and has no branches or loops, so every run builds items with the same contents. Each item
 * gets five constructor arguments: a name ending in '$', a platform label, an empty string, an
 * upper-case group label and a free-text description. The l-prefixed names are added first and the
 * p-prefixed names after them, and each run is in alphabetical order.
 */
using Editor.Common;
using ActiproSoftware.Text.Implementation;

namespace Editor.Common.SyntaxLanguages.MP
{
    public partial class MPSyntaxLanguage : SyntaxLanguageBase
    {
        /// <summary>
        /// Because it is private, only code in the MPSyntaxLanguage class can call it, including
        /// its other partial files. The method only appends. It never clears or checks
        /// IntellisenseManager.LathePostblocks first, so what a second call leaves in the
        /// collection depends on that collection's own Add, not on anything here. Items are added
        /// in source order, so a collection that keeps insertion order holds them in the order
        /// written below.
        /// </summary>
        private void BuildLathePostblocks()
        {
            // Every call below uses the same argument layout: the postblock name with its trailing
            // '$', a platform label that is "Lathe" on all entries but one, string.Empty in the
            // third position on every entry, an upper-case group label such as DRILL, and the
            // description. The group labels are plain strings with no enum behind them. A new
            // entry therefore needs its label spelled exactly like the existing ones, slash and
            // spaces included, because any variant is simply a different string.
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("lbore1$", "Lathe", string.Empty, "DRILL", "Define canned drill cycle (feed in, dwell, feed out). Used for lathe toolpaths."));
            // Each define-cycle drill entry is followed by a _2$ entry for further points. Within
            // the l-prefixed run, all of these _2$ entries carry one identical description, so
            // they differ only by name. The same pairing recurs for pbore1, pbore2, pchpbrk,
            // pdrill, pmisc1, pmisc2, ppeck and ptap, while pdrlcst_2$ has its own wording.
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("lbore1_2$", "Lathe", string.Empty, "DRILL", "Drill additional points with the drill cycle established with define drill cycle (NCI Gcode 81). Used for lathe toolpaths."));
            // lbore2$ and lmisc1$ pass identical arguments apart from the name, and so do ldrill$
            // and lmisc2$. Within each of these pairs, the first argument is the only field that
            // tells the items apart.
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("lbore2$", "Lathe", string.Empty, "DRILL", "Define canned drill cycle (feed in, dwell, stop spindle, rapid out). Used for lathe toolpaths."));
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("lbore2_2$", "Lathe", string.Empty, "DRILL", "Drill additional points with the drill cycle established with define drill cycle (NCI Gcode 81). Used for lathe toolpaths."));
            // The trailing '...' in this list of cycle steps is literal text inside the string.
            // The same wording, without the closing sentence, appears again on pchpbrk$.
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("lchpbrk$", "Lathe", string.Empty, "DRILL", "Define canned drill cycle (feed in, dwell, rapid to retract, rapid to clearance...). Used for lathe toolpaths."));
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("lchpbrk_2$", "Lathe", string.Empty, "DRILL", "Drill additional points with the drill cycle established with define drill cycle (NCI Gcode 81). Used for lathe toolpaths."));
            // The ' // ' sequences inside this description are characters of the string literal,
            // not C# comments, because they sit between the quotes. Here they separate the
            // clockwise and counterclockwise cases within one line of text. The same device
            // appears on pcir$, ltoolend$, ptoolend$, pdrlcst_2$ and the pthrg32 and pthrg92
            // entries.
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("lcir$", "Lathe", string.Empty, "ARC", "Postblock call to output the circular move, where: // NCI Gcode 2: Arc move clockwise // NCI Gcode 3: Arc move counterclockwise. Used for lathe toolpaths."));
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("ldrill$", "Lathe", string.Empty, "DRILL", "Define canned drill cycle (feed in, dwell, rapid out). Used for lathe toolpaths."));
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("ldrill_2$", "Lathe", string.Empty, "DRILL", "Drill additional points with the drill cycle established with define drill cycle (NCI Gcode 81). Used for lathe toolpaths."));
            // leof$ and leof0$ have identical descriptions. On the p-prefixed side, peof0$ adds a
            // sentence limiting it to a zero tool number. lsof0$ and psof0$ follow the same
            // pattern.
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("leof$", "Lathe", string.Empty, "TOOLCHANGE/EOF", "Postblock call for the end-of-file. Used to generate the rapid return to home position and the end of NC file codes. Used for lathe toolpaths."));
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("leof0$", "Lathe", string.Empty, "TOOLCHANGE/EOF", "Postblock call for the end-of-file. Used to generate the rapid return to home position and the end of NC file codes. Used for lathe toolpaths."));
            // The LINEAR/ROTARY label is shared by llin$ and lrapid$ here, and further down by
            // plin$ and its variants, prapid$, pz$, pz1$ and pzrapid$. Feed-rate and rapid-rate
            // moves are told apart only by name and description.
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("llin$", "Lathe", string.Empty, "LINEAR/ROTARY", "Linear move at feed rate. Used for lathe toolpaths."));
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("lmisc1$", "Lathe", string.Empty, "DRILL", "Define canned drill cycle (feed in, dwell, stop spindle, rapid out). Used for lathe toolpaths."));
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("lmisc1_2$", "Lathe", string.Empty, "DRILL", "Drill additional points with the drill cycle established with define drill cycle (NCI Gcode 81). Used for lathe toolpaths."));
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("lmisc2$", "Lathe", string.Empty, "DRILL", "Define canned drill cycle (feed in, dwell, rapid out). Used for lathe toolpaths."));
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("lmisc2_2$", "Lathe", string.Empty, "DRILL", "Drill additional points with the drill cycle established with define drill cycle (NCI Gcode 81). Used for lathe toolpaths."));
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("lpeck$", "Lathe", string.Empty, "DRILL", "Define canned drill cycle (feed in, dwell, rapid reference, rapid clearance, feed in...). Used for lathe toolpaths."));
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("lpeck_2$", "Lathe", string.Empty, "DRILL", "Drill additional points with the drill cycle established with define drill cycle (NCI Gcode 81). Used for lathe toolpaths."));
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("lrapid$", "Lathe", string.Empty, "LINEAR/ROTARY", "Linear move at rapid rate. Used for lathe toolpaths."));
            // Ordering puts lsof_mlt$ between lsof$ and lsof0$. Throughout the list, a name that
            // ends at '$' comes first, then names that continue with an underscore, then names
            // that continue with a digit. The same rule places ltlchg_mlt$ and ltlchg_mlt0$ before
            // ltlchg0$. A new name inserted by this rule keeps the order intact.
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("lsof$", "Lathe", string.Empty, "TOOLCHANGE/EOF", "Postblock call for the start-of-file tool change. Used to perform the first tool change and rapid position. Used for lathe toolpaths."));
            // lsof_mlt$, ltlchg_mlt$ and ltlchg_mlt0$ are the only l-prefixed entries whose
            // description does not end with the sentence naming lathe toolpaths. Their text
            // matches their p-prefixed twins word for word.
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("lsof_mlt$", "Lathe", string.Empty, "TOOLCHANGE/EOF", "Postblock call for multi-insert type tools for start-of-file tool change."));
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("lsof0$", "Lathe", string.Empty, "TOOLCHANGE/EOF", "Postblock call for the start-of-file tool change. Used to perform the first tool change and rapid position. Used for lathe toolpaths."));
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("ltap$", "Lathe", string.Empty, "DRILL", "Define canned drill cycle (feed in, dwell, spindle reverse, feed out). Used for lathe toolpaths."));
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("ltap_2$", "Lathe", string.Empty, "DRILL", "Drill additional points with the drill cycle established with define drill cycle (NCI Gcode 81). Used for lathe toolpaths."));
            // According to their descriptions, ltlchg$ is the actual tool change and ltlchg0$ the
            // null one. The _mlt and _mlt0 entries sorted between them are the multi-insert
            // counterparts of that same pair.
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("ltlchg$", "Lathe", string.Empty, "TOOLCHANGE/EOF", "Postblock call for an actual tool change. Used to perform the tool change and rapid position. Used for lathe toolpaths."));
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("ltlchg_mlt$", "Lathe", string.Empty, "TOOLCHANGE/EOF", "Postblock call for multi-insert type tools for an actual tool change."));
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("ltlchg_mlt0$", "Lathe", string.Empty, "TOOLCHANGE/EOF", "Postblock call for multi-insert type tools for a null tool change. Null tool changes occur when moving from one chain to another."));
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("ltlchg0$", "Lathe", string.Empty, "TOOLCHANGE/EOF", "Postblock call for a null tool change. Null tool changes occur when moving from one chain to another. The tool number does not change but tool planes, work offsets, subprograms or spindle speeds may be different. Used for lathe toolpaths."));
            // This description names other postblocks (mtoolend, ltoolend, ptoolend) and states a
            // posttype condition as plain text. Nothing in this method evaluates that rule; it is
            // only stored as part of the string. The wording equals ptoolend$ except for the
            // closing sentence.
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("ltoolend$", "Lathe", string.Empty, "TOOLCHANGE/EOF", "The 1011 NCI Gcode is the first NCI line that starts the tool change series of NCI lines. This call is performed before any values are passed from the Miscellaneous Reals to output NC code to end the prior tool. // posttype = 1 and mtoolend, call postblock mtoolend // posttype = 2 and ltoolend, call postblock ltoolend // Otherwise, call postblock ptoolend. Used for lathe toolpaths."));
            // The p-prefixed run starts here. Every l-prefixed name above has a p-prefixed entry
            // with the same stem below. In most pairs the p text is the l text without its closing
            // sentence, so text edited on one side has a twin on the other side to compare
            // against.
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("pbore1$", "Lathe", string.Empty, "DRILL", "Define canned drill cycle (feed in, dwell, feed out)."));
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("pbore1_2$", "Lathe", string.Empty, "DRILL", "Drill additional points with the drill cycle established with define drill cycle (NCI Gcode 81)."));
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("pbore2$", "Lathe", string.Empty, "DRILL", "Define canned drill cycle (feed in, dwell, stop spindle, rapid out)."));
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("pbore2_2$", "Lathe", string.Empty, "DRILL", "Drill additional points with the drill cycle established with define drill cycle (NCI Gcode 81)."));
            // Both break entries have only a reserved placeholder as their description and are the
            // only members of the SPECIAL CYCLES label. They are added in exactly the same way as
            // working entries.
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("pbreaks_in$", "Lathe", string.Empty, "SPECIAL CYCLES", "[Reserved for future use]."));
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("pbreaks_out$", "Lathe", string.Empty, "SPECIAL CYCLES", "[Reserved for future use]."));
            // pcancelcc$ is the only entry under CUTTER COMPENSATION. Its description marks it
            // obsolete and names its Gcode within the same string.
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("pcancelcc$", "Lathe", string.Empty, "CUTTER COMPENSATION", "Cancel cutter compensation postblock. OBSOLETE, Gcode 1004"));
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("pcanceldc$", "Lathe", string.Empty, "DRILL", "Cancel canned drill cycle."));
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("pchpbrk$", "Lathe", string.Empty, "DRILL", "Define canned drill cycle (feed in, dwell, rapid to retract, rapid to clearance...)."));
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("pchpbrk_2$", "Lathe", string.Empty, "DRILL", "Drill additional points with the drill cycle established with define drill cycle (NCI Gcode 81)."));
            // PART HANDLING groups pchuck$, pmiscop_999$, the three pstck entries, psteadyrest$
            // and ptailstock$. These entries are scattered through the list because the order
            // follows the name, not the label.
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("pchuck$", "Lathe", string.Empty, "PART HANDLING", "Lathe Chuck."));
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("pcir$", "Lathe", string.Empty, "ARC", "Postblock call to output the circular move, where: // NCI Gcode 2: Arc move clockwise // NCI Gcode 3: Arc move counterclockwise."));
            // The pcir family runs pcir$, pcir_end$, pcir0$ and then the three numbered entries.
            // By their descriptions, pcir0$ acts before the normal arc calls and pcir_end$ after
            // them, so the source order here does not follow the order of those calls.
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("pcir_end$", "Lathe", string.Empty, "ARC", "This postblock is called after all calls to pcir are completed."));
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("pcir0$", "Lathe", string.Empty, "ARC", "This postblock allows manipulation of circular motion NCI data prior to the normal postblock calls for circular moves."));
            // None of the five constructor arguments flags an entry as obsolete. The word
            // OBSOLETE, used as the whole description, is the only marker, so such names are
            // registered like any other.
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("pcir1$", "Lathe", string.Empty, "ARC", "OBSOLETE"));
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("pcir2$", "Lathe", string.Empty, "ARC", "OBSOLETE"));
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("pcir3$", "Lathe", string.Empty, "ARC", "OBSOLETE"));
            // Variable names mentioned inside the COMMENT descriptions, such as comment$,
            // comm_cnt$ and scomm0$, are text only. This method adds no item for them.
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("pcomment$", "Lathe", string.Empty, "COMMENT", "Postblock call for NC output of NCI file comments. If the command variable comment$ is in the post customization file, comments before the tool change in the NCI file are buffered for output at the command word."));
            // Both entries ending in _999, this one and pmiscop_999$, describe calls at the NCI
            // 999 line. They sit under different labels: COMMENT and PART HANDLING.
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("pcomment_999$", "Lathe", string.Empty, "COMMENT", "Called at the NCI 999 line for probing and manual entry operations."));
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("pcomment_end$", "Lathe", string.Empty, "COMMENT", "This postblock is called after the comment output loop (calls to the pcomment postblock). The comm_cnt$ variable is reset to zero on this call."));
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("pcomment_probe$", "Lathe", string.Empty, "COMMENT", "Output postblock for Renishaw probe data."));
            // pcomment0$ sorts last among the pcomment names because of the digit-after-underscore
            // rule, even though its text describes the call made on every comment that is read.
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("pcomment0$", "Lathe", string.Empty, "COMMENT", "This postblock is called every time a comment is read in from the NCI file. This allows the post to examine NCI comments and the actual comment string, which is passed in the pre-defined string variable scomm0$. You can also examine the value in the variable comm_cnt$."));
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("pdrill$", "Lathe", string.Empty, "DRILL", "Define canned drill cycle (feed in, dwell, rapid out)."));
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("pdrill_2$", "Lathe", string.Empty, "DRILL", "Drill additional points with the drill cycle established with define drill cycle (NCI Gcode 81)."));
            // pdrill0$ sorts before pdrill3$ and pdrill5$, and both numbered entries after it are
            // described only as obsolete.
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("pdrill0$", "Lathe", string.Empty, "DRILL", "This postblock allows manipulation of drill cycle NCI data prior to the normal postblock calls for drilling output (canned or long code)."));
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("pdrill3$", "Lathe", string.Empty, "DRILL", "OBSOLETE"));
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("pdrill5$", "Lathe", string.Empty, "DRILL", "OBSOLETE"));
            // pdrl_end$ sorts after every pdrill name because at the fourth letter 'l' follows
            // 'i'. It and the pdrlcst pair stay under DRILL with the other drill entries.
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("pdrl_end$", "Lathe", string.Empty, "DRILL", "This postblock is called after all calls to the active canned cycle postblock are completed."));
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("pdrlcst$", "Lathe", string.Empty, "DRILL", "Define custom canned drill cycle."));
            // The ' // ' before the Gcode note is part of the string, as on the arc and threading
            // entries.
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("pdrlcst_2$", "Lathe", string.Empty, "DRILL", "Drill additional points with the custom canned drill cycles // (NCI Gcode 81)."));
            // PARAMETER covers pdump$, pmachineinfo$, pnci20000$ and pparameter$. pwrttparam$ also
            // speaks of capturing parameters in its text but is filed under TOOLTABLE.
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("pdump$", "Lathe", string.Empty, "PARAMETER", "Called by query functions in parameter dump mode."));
            // pdwl_spd$ is the only entry under the SPINDLE label.
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("pdwl_spd$", "Lathe", string.Empty, "SPINDLE", "Output dwell, spindle speed and direction changes."));
            // The end-of-file trio runs peof$, peof0$, peof00$. By its text, peof00$ is the hook
            // that precedes the other end-of-file calls, although it is listed last here.
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("peof$", "Lathe", string.Empty, "TOOLCHANGE/EOF", "Postblock call for the end-of-file. Used to generate the rapid return to home position and the end of NC file codes."));
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("peof0$", "Lathe", string.Empty, "TOOLCHANGE/EOF", "Postblock call for the end-of-file. Used to generate the rapid return to home position and the end of NC file codes. Only with zero tool number."));
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("peof00$", "Lathe", string.Empty, "TOOLCHANGE/EOF", "Allow manipulation of data before calls to end-of-file postblocks."));
            // LATHE TURN CYCLE entries are split between the pfcc and prcc stems. pfcc_end$ and
            // prcc_call_end$ share one description word for word.
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("pfcc_call$", "Lathe", string.Empty, "LATHE TURN CYCLE", "Lathe canned turning cycle postblock call to output NC code for finish path recall."));
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("pfcc_end$", "Lathe", string.Empty, "LATHE TURN CYCLE", "Lathe canned turning cycle postblock call to output NC code for end of finish path."));
            // The THREAD label spans the pg names here and the pthd, pthread and pthrg names
            // further down. pg32e$ sorts before pg76$ because characters are compared one at a
            // time and '3' comes before '7'.
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("pg32$", "Lathe", string.Empty, "THREAD", "Traditional longhand threading postblock call."));
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("pg32e$", "Lathe", string.Empty, "THREAD", "Longhand threading postblock at end of cycle."));
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("pg76$", "Lathe", string.Empty, "THREAD", "Lathe canned thread cycle postblock call."));
            // The variable name in this description is wrapped in single quotes inside the
            // double-quoted literal, so it needs no escaping in C#.
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("pg92$", "Lathe", string.Empty, "THREAD", "Selection is for box thread; 'thdtype ' is set to 2."));
            // PRE/POST PROCESS holds pheader$, ppost$, pprep$ and pq$. pprep$ and pq$ open with
            // the same sentence, and only pprep$ adds the note that no NC output is allowed at
            // that point.
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("pheader$", "Lathe", string.Empty, "PRE/POST PROCESS", "Write the beginning of the NC program. Normally, the beginning of the tape or file header is coded in this postblock."));
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("plin$", "Lathe", string.Empty, "LINEAR/ROTARY", "Linear move at feed rate."));
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("plin_end$", "Lathe", string.Empty, "LINEAR/ROTARY", "This postblock is called after all calls to plin are completed."));
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("plin0$", "Lathe", string.Empty, "LINEAR/ROTARY", "This postblock allows manipulation of linear motion NCI data prior to the normal postblock calls for linear moves."));
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("plin1$", "Lathe", string.Empty, "LINEAR/ROTARY", "OBSOLETE"));
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("plin2$", "Lathe", string.Empty, "LINEAR/ROTARY", "OBSOLETE"));
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("plin3$", "Lathe", string.Empty, "LINEAR/ROTARY", "OBSOLETE"));
            // The rd_md$, rd_cd$ and rd_tlpathgrp$ names in this description are not registered by
            // this method; they appear only as text.
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("pmachineinfo$", "Lathe", string.Empty, "PARAMETER", "Used to read parameters from machine definition, control definition, or machine group properties. Called automatically with rd_md$, rd_cd$, or rd_tlpathgrp$ commands."));
            // VECTOR collects pmat$, the pmx family, prd1000$, prot$, prot0$, protofs$ and
            // ptplane$. Most of them are described only as obsolete.
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("pmat$", "Lathe", string.Empty, "VECTOR", "OBSOLETE"));
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("pmisc1$", "Lathe", string.Empty, "DRILL", "Define canned drill cycle (feed in, dwell, stop spindle, rapid out)."));
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("pmisc1_2$", "Lathe", string.Empty, "DRILL", "Drill additional points with the drill cycle established with define drill cycle (NCI Gcode 81)."));
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("pmisc2$", "Lathe", string.Empty, "DRILL", "Define canned drill cycle (feed in, dwell, rapid out)."));
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("pmisc2_2$", "Lathe", string.Empty, "DRILL", "Drill additional points with the drill cycle established with define drill cycle (NCI Gcode 81)."));
            // MISC is made up of pmiscint$, pmiscparam$, pmiscreal$ and the two ptrans entries.
            // The Gcode numbers quoted in their descriptions are text and are not read or checked
            // by this code.
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("pmiscint$", "Lathe", string.Empty, "MISC", "Access miscellaneous integers (Gcode 1012)."));
            // pmiscop_999$ sits between pmiscint$ and pmiscparam$ because 'o' falls between 'i'
            // and 'p'.
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("pmiscop_999$", "Lathe", string.Empty, "PART HANDLING", "Called at the NCI 999 line for lathe part handling."));
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("pmiscparam$", "Lathe", string.Empty, "MISC", "Access miscellaneous parameters (Gcode 1013)."));
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("pmiscreal$", "Lathe", string.Empty, "MISC", "Access miscellaneous reals (Gcode 1011)."));
            // pmx$, pmx_end$ and pmx0$ follow the same base, _end and zero-suffix pattern as pcir
            // and plin. pmx0$ is described as the hook for calculations on the 5-axis and tool
            // plane data.
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("pmx$", "Lathe", string.Empty, "VECTOR", "The postblock is for 5-axis NC output specific to the NCI Gcode 11."));
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("pmx_end$", "Lathe", string.Empty, "VECTOR", "This postblock is called after the call to pmx is completed."));
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("pmx0$", "Lathe", string.Empty, "VECTOR", "The purpose of this postblock is to allow calculations and customization in the post customization file of 5 axis and tool plane NCI data."));
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("pmx1$", "Lathe", string.Empty, "VECTOR", "OBSOLETE"));
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("pmx2$", "Lathe", string.Empty, "VECTOR", "OBSOLETE"));
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("pnci20000$", "Lathe", string.Empty, "PARAMETER", "Allow access to buffered comments from the 20000s NCI lines"));
            // pparameter$ is described as capturing parameters during normal processing of the NCI
            // file, while pwrttparam$ further down does so during the preparatory read. The two
            // also carry different labels.
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("pparameter$", "Lathe", string.Empty, "PARAMETER", "The purpose of this postblock is to allow the operation and tool parameters to be captured during the normal processing of the NCI file."));
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("ppeck$", "Lathe", string.Empty, "DRILL", "Define canned drill cycle (feed in, dwell, rapid reference, rapid clearance, feed in...)."));
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("ppeck_2$", "Lathe", string.Empty, "DRILL", "Drill additional points with the drill cycle established with define drill cycle (NCI Gcode 81)."));
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("ppost$", "Lathe", string.Empty, "PRE/POST PROCESS", "This postblock is used to process the NC output files after the normal posting process is complete. Files can be renamed, opened, and modified by the post writer."));
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("pprep$", "Lathe", string.Empty, "PRE/POST PROCESS", "This postblock is used to manipulate any post variables after the post customization file has been parsed and the variable initializations are complete. This is called before the NCI and NC files are opened--no NC output is allowed!"));
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("pq$", "Lathe", string.Empty, "PRE/POST PROCESS", "This postblock is used to manipulate any post variables after the post customization file has been parsed and the variable initializations are complete."));
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("prapid$", "Lathe", string.Empty, "LINEAR/ROTARY", "Linear move at rapid rate."));
            // The four prcc names sort by their later segments, so call_end comes before call_st,
            // even though their descriptions speak of the end and the start of the finish path.
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("prcc_call_end$", "Lathe", string.Empty, "LATHE TURN CYCLE", "Lathe canned turning cycle postblock call to output NC code for end of finish path."));
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("prcc_call_st$", "Lathe", string.Empty, "LATHE TURN CYCLE", "Lathe canned turning cycle postblock call to output NC code for start of finish path."));
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("prcc_jump_move$", "Lathe", string.Empty, "LATHE TURN CYCLE", "Lathe canned turning cycle: postblock call at flag for jump to end of roughing cycle."));
            // The c_rcc_setup$ named in this description is text only; no item for it is added
            // here.
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("prcc_setup$", "Lathe", string.Empty, "LATHE TURN CYCLE", "Lathe canned turning cycle postblock call to capture roughing tool information. This postblock is called at the command variable c_rcc_setup$."));
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("prd1000$", "Lathe", string.Empty, "VECTOR", "Intended to allow user to access matm1 through matm9 and vtlofsx, vtlofsy, vtlofsz."));
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("prot$", "Lathe", string.Empty, "VECTOR", "OBSOLETE"));
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("prot0$", "Lathe", string.Empty, "VECTOR", "OBSOLETE"));
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("protofs$", "Lathe", string.Empty, "VECTOR", "OBSOLETE"));
            // pscomm0$ is filed under COMMENT like the pcomment names, but it sorts away from them
            // because the order follows the name, not the label. Its text describes the unbuffered
            // counterpart of pcomment$.
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("pscomm0$", "Lathe", string.Empty, "COMMENT", "Postblock call for NC output of NCI file comments without buffering. Called when NCI comment line is processed."));
            // psection_end$ sorts before psection_start$ although it describes the closing call.
            // These two are the only STREAM entries.
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("psection_end$", "Lathe", string.Empty, "STREAM", "Postblock call for NC section processing when line or character count is reached or exceeded to end section."));
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("psection_start$", "Lathe", string.Empty, "STREAM", "Postblock call for NC section processing when line or character count is reached or exceeded to start section."));
            // psof$, psof_end$, psof_mlt$, psof0$ and psof00$ combine the _end and _mlt suffixes
            // used on ptlchg with the zero and double-zero suffixes used on peof. The single zero
            // is described as the zero-tool-number case and the double zero as a hook before the
            // others.
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("psof$", "Lathe", string.Empty, "TOOLCHANGE/EOF", "Postblock call for the start-of-file tool change. Used to perform the first tool change and rapid position."));
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("psof_end$", "Lathe", string.Empty, "TOOLCHANGE/EOF", "This postblock is called after the call to psof is completed."));
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("psof_mlt$", "Lathe", string.Empty, "TOOLCHANGE/EOF", "Postblock call for multi-insert type tools for start-of-file tool change."));
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("psof0$", "Lathe", string.Empty, "TOOLCHANGE/EOF", "Postblock call for the start-of-file tool change. Used to perform the first tool change and rapid position. Only with zero tool number."));
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("psof00$", "Lathe", string.Empty, "TOOLCHANGE/EOF", "Allow manipulation of data before calls to start-of-file postblocks."));
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("pstck_bar_fd$", "Lathe", string.Empty, "PART HANDLING", "Lathe Stock Advance (Bar-Feed/Pull)."));
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("pstck_flip$", "Lathe", string.Empty, "PART HANDLING", "Lathe Stock Flip."));
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("pstck_trans$", "Lathe", string.Empty, "PART HANDLING", "Lathe Stock Transfer."));
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("psteadyrest$", "Lathe", string.Empty, "PART HANDLING", "Lathe SteadyRest."));
            // SUBPROGRAM entries are sorted by their middle segment, so all call entries come
            // before all end entries, and those come before the st entries. Within each segment
            // the suffixes m, s and tt appear in the same order, with psub_call_mm$ and
            // psub_end_m_r$ as the extra members. The c_msng and c_mmlt names in these
            // descriptions are text only.
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("psub_call_m$", "Lathe", string.Empty, "SUBPROGRAM", "Subprogram postblock call for transform subprograms with single tool. Intended for NC output to call the subprogram. This postblock is called at the command variable c_msng."));
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("psub_call_mm$", "Lathe", string.Empty, "SUBPROGRAM", "Subprogram postblock call for transform subprograms with multiple tools. Intended for NC output to call the subprogram. This postblock is called at the command variable c_mmlt."));
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("psub_call_s$", "Lathe", string.Empty, "SUBPROGRAM", "Subprogram postblock call for non-transform subprograms. Intended for NC output to call the subprogram."));
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("psub_call_tt$", "Lathe", string.Empty, "SUBPROGRAM", "Call to transform of transform sub."));
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("psub_end_m$", "Lathe", string.Empty, "SUBPROGRAM", "Subprogram postblock call for transform subprograms. Intended for NC output to end the subprogram."));
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("psub_end_m_r$", "Lathe", string.Empty, "SUBPROGRAM", "End in main level after return to nesting level."));
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("psub_end_s$", "Lathe", string.Empty, "SUBPROGRAM", "Subprogram postblock call for non-transform subprograms. Intended for NC output to end the subprogram."));
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("psub_end_tt$", "Lathe", string.Empty, "SUBPROGRAM", "End in transform of transform sub."));
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("psub_st_m$", "Lathe", string.Empty, "SUBPROGRAM", "Subprogram postblock call for transform subprograms. Intended for NC output to start the subprogram."));
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("psub_st_s$", "Lathe", string.Empty, "SUBPROGRAM", "Subprogram postblock call for non-transform subprograms. Intended for NC output to start the subprogram."));
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("psub_st_tt$", "Lathe", string.Empty, "SUBPROGRAM", "Header in transform of transform sub."));
            // psynclath$ is the only SYNC/AXIS COMBO entry. The tilde its description mentions is
            // plain text inside the literal.
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("psynclath$", "Lathe", string.Empty, "SYNC/AXIS COMBO", "Called when comment is preceded with ~."));
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("ptailstock$", "Lathe", string.Empty, "PART HANDLING", "Lathe Tailstock."));
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("ptap$", "Lathe", string.Empty, "DRILL", "Define canned drill cycle (feed in, dwell, spindle reverse, feed out)."));
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("ptap_2$", "Lathe", string.Empty, "DRILL", "Drill additional points with the drill cycle established with define drill cycle (NCI Gcode 81)."));
            // pthd_end$ sorts before pthdext$, pthdface$ and pthdint$ because an underscore comes
            // before letters in this ordering. Those three following entries are described as the
            // external, face and internal overrides.
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("pthd_end$", "Lathe", string.Empty, "THREAD", "This postblock is called after the calls to the threading postblocks are completed."));
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("pthdext$", "Lathe", string.Empty, "THREAD", "Allows overwriting values used in external thread calculations before the threading routine calls."));
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("pthdface$", "Lathe", string.Empty, "THREAD", "Allows overwriting values used in face thread calculations before the threading routine calls."));
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("pthdint$", "Lathe", string.Empty, "THREAD", "Allows overwriting values used in internal thread calculations before the threading routine calls."));
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("pthread0$", "Lathe", string.Empty, "THREAD", "Allows access to thread variables after the NCI line is read and before the lathe thread routines are called."));
            // pthrg32_1$ to pthrg32_4$ each carry the same four-part description covering all four
            // passes, so each item's text spans the whole sequence rather than only its own step.
            // The pthrg92 set repeats this pattern with its own names.
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("pthrg32_1$", "Lathe", string.Empty, "THREAD", "Each postblock is called in turn for each thread pass: // pthrg32_1: Rapid start position at thread start and above thread cut. // pthrg32_2: Position at cut level before the thread pass. // pthrg32_3: Thread move to the end of the thread cut. // pthrg32_4: Retract position from the end of the thread cut."));
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("pthrg32_2$", "Lathe", string.Empty, "THREAD", "Each postblock is called in turn for each thread pass: // pthrg32_1: Rapid start position at thread start and above thread cut. // pthrg32_2: Position at cut level before the thread pass. // pthrg32_3: Thread move to the end of the thread cut. // pthrg32_4: Retract position from the end of the thread cut."));
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("pthrg32_3$", "Lathe", string.Empty, "THREAD", "Each postblock is called in turn for each thread pass: // pthrg32_1: Rapid start position at thread start and above thread cut. // pthrg32_2: Position at cut level before the thread pass. // pthrg32_3: Thread move to the end of the thread cut. // pthrg32_4: Retract position from the end of the thread cut."));
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("pthrg32_4$", "Lathe", string.Empty, "THREAD", "Each postblock is called in turn for each thread pass: // pthrg32_1: Rapid start position at thread start and above thread cut. // pthrg32_2: Position at cut level before the thread pass. // pthrg32_3: Thread move to the end of the thread cut. // pthrg32_4: Retract position from the end of the thread cut."));
            // Only this entry passes "MillTurn" instead of "Lathe" as its platform label, yet it
            // is added to the same LathePostblocks collection as the rest. Its description marks
            // it as a future call.
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("pthrg32_chain$", "MillTurn", string.Empty, "THREAD", "FUTURE: This postblock will be called for custom thread toolpaths for thread chain points between the start and end point."));
            // Unlike the 32 and 92 thread sets, the 76 stem has a single pthrg entry.
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("pthrg76_1$", "Lathe", string.Empty, "THREAD", "Calculate the position of the lathe canned thread cycle start."));
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("pthrg92_1$", "Lathe", string.Empty, "THREAD", "Each postblock is called in turn for each thread pass: // pthrg92_1: Rapid start position at thread start and above thread cut. // pthrg92_2: Position at cut level before the thread pass. // pthrg92_3: Thread move to the end of the thread cut. // pthrg92_4: Retract position from the end of the thread cut."));
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("pthrg92_2$", "Lathe", string.Empty, "THREAD", "Each postblock is called in turn for each thread pass: // pthrg92_1: Rapid start position at thread start and above thread cut. // pthrg92_2: Position at cut level before the thread pass. // pthrg92_3: Thread move to the end of the thread cut. // pthrg92_4: Retract position from the end of the thread cut."));
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("pthrg92_3$", "Lathe", string.Empty, "THREAD", "Each postblock is called in turn for each thread pass: // pthrg92_1: Rapid start position at thread start and above thread cut. // pthrg92_2: Position at cut level before the thread pass. // pthrg92_3: Thread move to the end of the thread cut. // pthrg92_4: Retract position from the end of the thread cut."));
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("pthrg92_4$", "Lathe", string.Empty, "THREAD", "Each postblock is called in turn for each thread pass: // pthrg92_1: Rapid start position at thread start and above thread cut. // pthrg92_2: Position at cut level before the thread pass. // pthrg92_3: Thread move to the end of the thread cut. // pthrg92_4: Retract position from the end of the thread cut."));
            // The ptlchg family has eight members: base, _end, _mlt, _mlt0, 0, 0_end, 00 and 1002.
            // ptlchg_end$ and ptlchg0_end$ are filed under TOOLTABLE, and the other six are under
            // TOOLCHANGE/EOF.
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("ptlchg$", "Lathe", string.Empty, "TOOLCHANGE/EOF", "Postblock call for an actual tool change. Used to perform the tool change and rapid position."));
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("ptlchg_end$", "Lathe", string.Empty, "TOOLTABLE", "This postblock is called after the call to ptlchg is completed."));
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("ptlchg_mlt$", "Lathe", string.Empty, "TOOLCHANGE/EOF", "Postblock call for multi-insert type tools for an actual tool change."));
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("ptlchg_mlt0$", "Lathe", string.Empty, "TOOLCHANGE/EOF", "Postblock call for multi-insert type tools for a null tool change. Null tool changes occur when moving from one chain to another."));
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("ptlchg0$", "Lathe", string.Empty, "TOOLCHANGE/EOF", "Postblock call for a null tool change. Null tool changes occur when moving from one chain to another. The tool number does not change but tool planes, work offsets, subprograms or spindle speeds may be different."));
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("ptlchg0_end$", "Lathe", string.Empty, "TOOLTABLE", "This postblock is called after the call to ptlchg0 is completed."));
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("ptlchg00$", "Lathe", string.Empty, "TOOLCHANGE/EOF", "Allow manipulation of data before calls to actual and null tool change postblocks."));
            // ptlchg1002$ sorts last in its family because, compared with ptlchg00$, the first
            // differing character is '1' against '0'.
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("ptlchg1002$", "Lathe", string.Empty, "TOOLCHANGE/EOF", "Postblock called with the tlchng_aft strategy on the actual NCI Gcode tool change. tlchng_aft strategy reads the first toolpath move after the tool change NCI Gcode and then calls the normal tool change postblock. This prevents skipping information on the first move after a tool change."));
            // This text equals that of ltoolend$ without the closing sentence about lathe
            // toolpaths, and it contains the same literal ' // ' separators.
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("ptoolend$", "Lathe", string.Empty, "TOOLCHANGE/EOF", "The 1011 NCI Gcode is the first NCI line that starts the tool change series of NCI lines. This call is performed before any values are passed from the Miscellaneous Reals to output NC code to end the prior tool. // posttype = 1 and mtoolend, call postblock mtoolend // posttype = 2 and ltoolend, call postblock ltoolend // Otherwise, call postblock ptoolend."));
            // TOOLTABLE gathers ptlchg_end$, ptlchg0_end$, ptooltable$, ptooltbl$, puid_list$,
            // pwrtt$ and pwrttparam$. The x_tooltable$ mentioned in the text is not registered
            // here.
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("ptooltable$", "Lathe", string.Empty, "TOOLTABLE", "This postblock is called with the enhanced tool table. See x_tooltable$ options."));
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("ptooltbl$", "Lathe", string.Empty, "TOOLTABLE", "OBSOLETE"));
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("ptplane$", "Lathe", string.Empty, "VECTOR", "OBSOLETE"));
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("ptransint$", "Lathe", string.Empty, "MISC", "Entry postblock for 1032 line (misc ints for transform operations)."));
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("ptransreal$", "Lathe", string.Empty, "MISC", "Entry postblock for 1033 line (misc reals for transform operations)."));
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("puid_list$", "Lathe", string.Empty, "TOOLTABLE", "This postblock is called with the enhanced tool table for axis combination and axis component data. See x_tooltable$ options."));
            // pwrtt$ and pwrttparam$ are both described as running during a preparatory read of
            // the NCI file: pwrtt$ on tool change lines, and pwrttparam$ for parameters and
            // comments.
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("pwrtt$", "Lathe", string.Empty, "TOOLTABLE", "Calls to this postblock occur on the tool change NCI Gcodes during a preparatory read of the NCI file. All NCI lines from the previous tool are read prior to the postblock call."));
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("pwrttparam$", "Lathe", string.Empty, "TOOLTABLE", "Calls to this postblock occur during the preparatory read of the NCI file. The purpose of this postblock is to allow the parameter and comments to be captured during the pre-read routine."));
            // pz$, pz1$ and pzrapid$ close the list. pz1$ sits between the other two because
            // digits sort before letters here, and it is the only one of the three described as
            // obsolete.
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("pz$", "Lathe", string.Empty, "LINEAR/ROTARY", "Linear feed Z only."));
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("pz1$", "Lathe", string.Empty, "LINEAR/ROTARY", "OBSOLETE"));
            // This is the last Add. The method returns right after it, having made one Add call
            // per name in this list, with no name repeated.
            IntellisenseManager.LathePostblocks.Add(new MPSyntaxLanguageItem("pzrapid$", "Lathe", string.Empty, "LINEAR/ROTARY", "Linear rapid Z only."));
        }
    }
}
