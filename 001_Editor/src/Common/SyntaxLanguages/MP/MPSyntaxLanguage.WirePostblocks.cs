/*
 * Fills the shared IntellisenseManager.WirePostblocks collection with one hundred fixed entries,
 * one per Add call. Each entry is an MPSyntaxLanguageItem built from five arguments: a postblock
 * name ending in "$", the literal "Wire", an empty string, an upper-case category label, and a
 * sentence of help text. Nothing is read, computed or branched on, so the entries go in exactly in
 * the order the calls are written. The method is private to this partial class, so another part of
 * MPSyntaxLanguage has to call it. WirePostblocks must already exist when it runs.
 */
namespace Editor.Common.SyntaxLanguages.MP
{
    public partial class MPSyntaxLanguage : SyntaxLanguageBase
    {
        /// <summary>
        /// Adds one entry per statement, straight through with no conditions, so every entry below
        /// is added whenever the method runs. It does not check whether the entries are already in
        /// the collection. A second call therefore adds the full set of one hundred again, unless
        /// WirePostblocks itself rejects duplicates. The category label is the only argument that
        /// differs in kind between entries; the second and third arguments are the same in every
        /// call.
        /// </summary>
        private void BuildWirePostblocks()
        {
            // Adds the canned-cycle entries first. The names run pcan_end$, pcan0$, then the
            // numbered cycles. The help text places pcan_end$ after the per-cycle calls and pcan0$
            // before them, so the order of the calls here does not follow the order of execution
            // described in the help text.
            IntellisenseManager.WirePostblocks.Add(new MPSyntaxLanguageItem("pcan_end$", "Wire", string.Empty, "WIRE CANNED", "This postblock is called after all calls to the active canned cycle postblock are completed."));
            // The help text refers to the cycles pcan1 through pcan8, their _2 variants, and
            // pcancst and pcancst_2. Those names appear below with a trailing "$", which is the
            // form used for every name in this method.
            IntellisenseManager.WirePostblocks.Add(new MPSyntaxLanguageItem("pcan0$", "Wire", string.Empty, "WIRE CANNED", "Common pre-output postblock call before call to specific wire canned cycle (pcan1 - pcan8, pcan1_2 - pcan8_2 and pcancst, pcancst_2)."));
            // Cycles 1 to 8 each get a pair of entries: pcanN$ with the "define" text and pcanN_2$
            // with the "additional points" text. Eight cycles times two entries gives the sixteen
            // consecutive calls that follow, all in the WIRE CANNED category.
            IntellisenseManager.WirePostblocks.Add(new MPSyntaxLanguageItem("pcan1$", "Wire", string.Empty, "WIRE CANNED", "Define wire canned cycle selection number."));
            // Every _2 entry repeats the same help text word for word. When pcan1_2$ through
            // pcan8_2$ show up in a completion list, only their names tell them apart.
            IntellisenseManager.WirePostblocks.Add(new MPSyntaxLanguageItem("pcan1_2$", "Wire", string.Empty, "WIRE CANNED", "Drill additional points with the wire canned cycle established with define wire can cycle (NCI Gcode 81)."));
            IntellisenseManager.WirePostblocks.Add(new MPSyntaxLanguageItem("pcan2$", "Wire", string.Empty, "WIRE CANNED", "Define wire canned cycle selection number."));
            IntellisenseManager.WirePostblocks.Add(new MPSyntaxLanguageItem("pcan2_2$", "Wire", string.Empty, "WIRE CANNED", "Drill additional points with the wire canned cycle established with define wire can cycle (NCI Gcode 81)."));
            IntellisenseManager.WirePostblocks.Add(new MPSyntaxLanguageItem("pcan3$", "Wire", string.Empty, "WIRE CANNED", "Define wire canned cycle selection number."));
            IntellisenseManager.WirePostblocks.Add(new MPSyntaxLanguageItem("pcan3_2$", "Wire", string.Empty, "WIRE CANNED", "Drill additional points with the wire canned cycle established with define wire can cycle (NCI Gcode 81)."));
            IntellisenseManager.WirePostblocks.Add(new MPSyntaxLanguageItem("pcan4$", "Wire", string.Empty, "WIRE CANNED", "Define wire canned cycle selection number."));
            IntellisenseManager.WirePostblocks.Add(new MPSyntaxLanguageItem("pcan4_2$", "Wire", string.Empty, "WIRE CANNED", "Drill additional points with the wire canned cycle established with define wire can cycle (NCI Gcode 81)."));
            IntellisenseManager.WirePostblocks.Add(new MPSyntaxLanguageItem("pcan5$", "Wire", string.Empty, "WIRE CANNED", "Define wire canned cycle selection number."));
            IntellisenseManager.WirePostblocks.Add(new MPSyntaxLanguageItem("pcan5_2$", "Wire", string.Empty, "WIRE CANNED", "Drill additional points with the wire canned cycle established with define wire can cycle (NCI Gcode 81)."));
            IntellisenseManager.WirePostblocks.Add(new MPSyntaxLanguageItem("pcan6$", "Wire", string.Empty, "WIRE CANNED", "Define wire canned cycle selection number."));
            IntellisenseManager.WirePostblocks.Add(new MPSyntaxLanguageItem("pcan6_2$", "Wire", string.Empty, "WIRE CANNED", "Drill additional points with the wire canned cycle established with define wire can cycle (NCI Gcode 81)."));
            IntellisenseManager.WirePostblocks.Add(new MPSyntaxLanguageItem("pcan7$", "Wire", string.Empty, "WIRE CANNED", "Define wire canned cycle selection number."));
            IntellisenseManager.WirePostblocks.Add(new MPSyntaxLanguageItem("pcan7_2$", "Wire", string.Empty, "WIRE CANNED", "Drill additional points with the wire canned cycle established with define wire can cycle (NCI Gcode 81)."));
            IntellisenseManager.WirePostblocks.Add(new MPSyntaxLanguageItem("pcan8$", "Wire", string.Empty, "WIRE CANNED", "Define wire canned cycle selection number."));
            IntellisenseManager.WirePostblocks.Add(new MPSyntaxLanguageItem("pcan8_2$", "Wire", string.Empty, "WIRE CANNED", "Drill additional points with the wire canned cycle established with define wire can cycle (NCI Gcode 81)."));
            // pcancelcc$ goes under CUTTER COMPENSATION and pcancelcyc$ under DRILL, even though
            // they sit among the wire canned entries. Grouping by category therefore does not
            // follow the order of the calls.
            IntellisenseManager.WirePostblocks.Add(new MPSyntaxLanguageItem("pcancelcc$", "Wire", string.Empty, "CUTTER COMPENSATION", "Cancel cutter compensation postblock. OBSOLETE, Gcode 1004"));
            IntellisenseManager.WirePostblocks.Add(new MPSyntaxLanguageItem("pcancelcyc$", "Wire", string.Empty, "DRILL", "Cancel wire canned cycle."));
            // The custom cycle follows the same pair pattern as the numbered ones. pcancst$
            // defines the cycle and pcancst_2$ carries the additional-points text, which here also
            // names the custom cycle.
            IntellisenseManager.WirePostblocks.Add(new MPSyntaxLanguageItem("pcancst$", "Wire", string.Empty, "WIRE CANNED", "Define custom wire canned cycle."));
            IntellisenseManager.WirePostblocks.Add(new MPSyntaxLanguageItem("pcancst_2$", "Wire", string.Empty, "WIRE CANNED", "Drill additional points with the custom wire canned cycle established with define wire can cycle (NCI Gcode 81)."));
            // The " // " sequences are part of the string literal, not C# comments. They separate
            // the two NCI Gcode cases inside one help text, and the whole text reaches the
            // constructor unchanged.
            IntellisenseManager.WirePostblocks.Add(new MPSyntaxLanguageItem("pcir$", "Wire", string.Empty, "ARC", "Postblock call to output the circular move, where: // NCI Gcode 2: Arc move clockwise // NCI Gcode 3: Arc move counterclockwise."));
            // Arc, linear and four-axis taper motion each follow the same three-entry pattern: a
            // base postblock, an _end postblock run after its calls finish, and a 0 postblock run
            // before them. Here that is pcir$, pcir_end$ and pcir0$.
            IntellisenseManager.WirePostblocks.Add(new MPSyntaxLanguageItem("pcir_end$", "Wire", string.Empty, "ARC", "This postblock is called after all calls to pcir are completed."));
            IntellisenseManager.WirePostblocks.Add(new MPSyntaxLanguageItem("pcir0$", "Wire", string.Empty, "ARC", "This postblock allows manipulation of circular motion NCI data prior to the normal postblock calls for circular moves."));
            // Entries marked OBSOLETE are still added like any other. Their only help text is that
            // one word, so they still appear alongside current postblocks. The same applies to the
            // numbered 1 to 3 variants of pcir, pedm and plin.
            IntellisenseManager.WirePostblocks.Add(new MPSyntaxLanguageItem("pcir1$", "Wire", string.Empty, "ARC", "OBSOLETE"));
            IntellisenseManager.WirePostblocks.Add(new MPSyntaxLanguageItem("pcir2$", "Wire", string.Empty, "ARC", "OBSOLETE"));
            IntellisenseManager.WirePostblocks.Add(new MPSyntaxLanguageItem("pcir3$", "Wire", string.Empty, "ARC", "OBSOLETE"));
            // Five entries share the COMMENT category: pcomment$, pcomment_999$, pcomment_end$,
            // pcomment_probe$ and pcomment0$. pscomm0$, further down, is a sixth. Their help texts
            // describe buffered output, unbuffered output, and the comm_cnt$ counter that
            // pcomment_end$ resets to zero.
            IntellisenseManager.WirePostblocks.Add(new MPSyntaxLanguageItem("pcomment$", "Wire", string.Empty, "COMMENT", "Postblock call for NC output of NCI file comments. If the command variable comment$ is in the post customization file, comments before the tool change in the NCI file are buffered for output at the command word."));
            IntellisenseManager.WirePostblocks.Add(new MPSyntaxLanguageItem("pcomment_999$", "Wire", string.Empty, "COMMENT", "Called at the NCI 999 line for probing and manual entry operations."));
            IntellisenseManager.WirePostblocks.Add(new MPSyntaxLanguageItem("pcomment_end$", "Wire", string.Empty, "COMMENT", "This postblock is called after the comment output loop (calls to the pcomment postblock). The comm_cnt$ variable is reset to zero on this call."));
            IntellisenseManager.WirePostblocks.Add(new MPSyntaxLanguageItem("pcomment_probe$", "Wire", string.Empty, "COMMENT", "Output postblock for Renishaw probe data."));
            // The help text names scomm0$ and comm_cnt$, which are post variables mentioned only
            // inside these strings. They are not entries in WirePostblocks.
            IntellisenseManager.WirePostblocks.Add(new MPSyntaxLanguageItem("pcomment0$", "Wire", string.Empty, "COMMENT", "This postblock is called every time a comment is read in from the NCI file. This allows the post to examine NCI comments and the actual comment string, which is passed in the pre-defined string variable scomm0$. You can also examine the value in the variable comm_cnt$."));
            IntellisenseManager.WirePostblocks.Add(new MPSyntaxLanguageItem("pconchg$", "Wire", string.Empty, "OTHER", "Postblock call for technology change on wirepath."));
            // pdir_tapr$ and pdir_tp_end$ form a before/after pair around the 2D to 4-axis
            // conversion. According to the help text, the first switches the linarc variable and
            // the second switches it back off.
            IntellisenseManager.WirePostblocks.Add(new MPSyntaxLanguageItem("pdir_tapr$", "Wire", string.Empty, "WIRE 4 AXIS", "Postblock call in wire 2D to 4-axis conversion to allow switching the numeric variable linarc to select direct or taper processing."));
            IntellisenseManager.WirePostblocks.Add(new MPSyntaxLanguageItem("pdir_tp_end$", "Wire", string.Empty, "WIRE 4 AXIS", "Postblock call in wire 2D to 4-axis conversion to allow switching the numeric variable linarc off after conversion processing."));
            IntellisenseManager.WirePostblocks.Add(new MPSyntaxLanguageItem("pdump$", "Wire", string.Empty, "PARAMETER", "Called by query functions in parameter dump mode."));
            IntellisenseManager.WirePostblocks.Add(new MPSyntaxLanguageItem("pdwl_spd$", "Wire", string.Empty, "SPINDLE", "Output dwell, spindle speed and direction changes."));
            // pedm$, pedm_end$ and pedm0$ follow the base/_end/0 pattern for taper wirepaths.
            // pedm0$'s text ties it to NCI Gcode 11 and to the wr and wq calculations.
            IntellisenseManager.WirePostblocks.Add(new MPSyntaxLanguageItem("pedm$", "Wire", string.Empty, "WIRE 4 AXIS", "Postblock called for 4-axis taper wirepaths."));
            IntellisenseManager.WirePostblocks.Add(new MPSyntaxLanguageItem("pedm_end$", "Wire", string.Empty, "WIRE 4 AXIS", "This postblock is called after the call to pedm is completed."));
            IntellisenseManager.WirePostblocks.Add(new MPSyntaxLanguageItem("pedm0$", "Wire", string.Empty, "WIRE 4 AXIS", "Allows manipulation of NCI Gcode 11 (taper wirepath) data prior to wr and wq calculations."));
            IntellisenseManager.WirePostblocks.Add(new MPSyntaxLanguageItem("pedm1$", "Wire", string.Empty, "WIRE 4 AXIS", "OBSOLETE"));
            IntellisenseManager.WirePostblocks.Add(new MPSyntaxLanguageItem("pedm2$", "Wire", string.Empty, "WIRE 4 AXIS", "OBSOLETE"));
            IntellisenseManager.WirePostblocks.Add(new MPSyntaxLanguageItem("pedm3$", "Wire", string.Empty, "WIRE 4 AXIS", "OBSOLETE"));
            // The end-of-file group uses the same naming scheme as the start-of-file and
            // tool-change groups: a base name, a 0 variant that the help text limits to tool
            // number zero, and a 00 variant for handling data before the others are called.
            IntellisenseManager.WirePostblocks.Add(new MPSyntaxLanguageItem("peof$", "Wire", string.Empty, "TOOLCHANGE/EOF", "Postblock call for the end-of-file. Used to generate the rapid return to home position and the end of NC file codes."));
            IntellisenseManager.WirePostblocks.Add(new MPSyntaxLanguageItem("peof0$", "Wire", string.Empty, "TOOLCHANGE/EOF", "Postblock call for the end-of-file. Used to generate the rapid return to home position and the end of NC file codes. Only with zero tool number."));
            IntellisenseManager.WirePostblocks.Add(new MPSyntaxLanguageItem("peof00$", "Wire", string.Empty, "TOOLCHANGE/EOF", "Allow manipulation of data before calls to end-of-file postblocks."));
            // pheader$, ppost$, pprep$ and pq$ share the PRE/POST PROCESS category. pprep$ and pq$
            // start with the same help sentence, and only pprep$ adds that the NCI and NC files
            // are not yet open.
            IntellisenseManager.WirePostblocks.Add(new MPSyntaxLanguageItem("pheader$", "Wire", string.Empty, "PRE/POST PROCESS", "Write the beginning of the NC program. Normally, the beginning of the tape or file header is coded in this postblock."));
            // plin$, plin_end$ and plin0$ follow the base/_end/0 pattern for linear feed moves.
            // prapid$, pz$ and pzrapid$ further down also use the LINEAR/ROTARY category.
            IntellisenseManager.WirePostblocks.Add(new MPSyntaxLanguageItem("plin$", "Wire", string.Empty, "LINEAR/ROTARY", "Linear move at feed rate."));
            IntellisenseManager.WirePostblocks.Add(new MPSyntaxLanguageItem("plin_end$", "Wire", string.Empty, "LINEAR/ROTARY", "This postblock is called after all calls to plin are completed."));
            IntellisenseManager.WirePostblocks.Add(new MPSyntaxLanguageItem("plin0$", "Wire", string.Empty, "LINEAR/ROTARY", "This postblock allows manipulation of linear motion NCI data prior to the normal postblock calls for linear moves."));
            IntellisenseManager.WirePostblocks.Add(new MPSyntaxLanguageItem("plin1$", "Wire", string.Empty, "LINEAR/ROTARY", "OBSOLETE"));
            IntellisenseManager.WirePostblocks.Add(new MPSyntaxLanguageItem("plin2$", "Wire", string.Empty, "LINEAR/ROTARY", "OBSOLETE"));
            IntellisenseManager.WirePostblocks.Add(new MPSyntaxLanguageItem("plin3$", "Wire", string.Empty, "LINEAR/ROTARY", "OBSOLETE"));
            // plow_uv_end$ is filed under WIRE 4 AXIS, but its help text refers to the plin and
            // pcir postblocks rather than to pedm.
            IntellisenseManager.WirePostblocks.Add(new MPSyntaxLanguageItem("plow_uv_end$", "Wire", string.Empty, "WIRE 4 AXIS", "This postblock is called after the calls to plin or pcir is completed."));
            // The help text names rd_md$, rd_cd$ and rd_tlpathgrp$ as the commands that trigger
            // this postblock. They appear only inside the string and are not added as entries.
            IntellisenseManager.WirePostblocks.Add(new MPSyntaxLanguageItem("pmachineinfo$", "Wire", string.Empty, "PARAMETER", "Used to read parameters from machine definition, control definition, or machine group properties. Called automatically with rd_md$, rd_cd$, or rd_tlpathgrp$ commands."));
            IntellisenseManager.WirePostblocks.Add(new MPSyntaxLanguageItem("pmat$", "Wire", string.Empty, "VECTOR", "OBSOLETE"));
            // The three MISC entries pmiscint$, pmiscparam$ and pmiscreal$ are linked to Gcodes
            // 1012, 1013 and 1011 respectively. So their call order here is not their numeric
            // order.
            IntellisenseManager.WirePostblocks.Add(new MPSyntaxLanguageItem("pmiscint$", "Wire", string.Empty, "MISC", "Access miscellaneous integers (Gcode 1012)."));
            IntellisenseManager.WirePostblocks.Add(new MPSyntaxLanguageItem("pmiscparam$", "Wire", string.Empty, "MISC", "Access miscellaneous parameters (Gcode 1013)."));
            IntellisenseManager.WirePostblocks.Add(new MPSyntaxLanguageItem("pmiscreal$", "Wire", string.Empty, "MISC", "Access miscellaneous reals (Gcode 1011)."));
            // pmx_end$ is added, but no pmx$ entry is added anywhere in this method.
            IntellisenseManager.WirePostblocks.Add(new MPSyntaxLanguageItem("pmx_end$", "Wire", string.Empty, "VECTOR", "This postblock is called after the call to pmx is completed."));
            // The PARAMETER category collects pdump$, pmachineinfo$, pnci20000$ and pparameter$.
            // The calls are spread out and not grouped together.
            IntellisenseManager.WirePostblocks.Add(new MPSyntaxLanguageItem("pnci20000$", "Wire", string.Empty, "PARAMETER", "Allow access to buffered comments from the 20000s NCI lines"));
            IntellisenseManager.WirePostblocks.Add(new MPSyntaxLanguageItem("pparameter$", "Wire", string.Empty, "PARAMETER", "The purpose of this postblock is to allow the operation and tool parameters to be captured during the normal processing of the NCI file."));
            // ppost$ runs after posting and pprep$ before the files are opened, which puts them at
            // the two ends of a run. They are still added next to each other.
            IntellisenseManager.WirePostblocks.Add(new MPSyntaxLanguageItem("ppost$", "Wire", string.Empty, "PRE/POST PROCESS", "This postblock is used to process the NC output files after the normal posting process is complete. Files can be renamed, opened, and modified by the post writer."));
            IntellisenseManager.WirePostblocks.Add(new MPSyntaxLanguageItem("pprep$", "Wire", string.Empty, "PRE/POST PROCESS", "This postblock is used to manipulate any post variables after the post customization file has been parsed and the variable initializations are complete. This is called before the NCI and NC files are opened--no NC output is allowed!"));
            IntellisenseManager.WirePostblocks.Add(new MPSyntaxLanguageItem("pq$", "Wire", string.Empty, "PRE/POST PROCESS", "This postblock is used to manipulate any post variables after the post customization file has been parsed and the variable initializations are complete."));
            // pradlist$ and ptprlist$ are the two list-output entries in the TOOLTABLE category,
            // one for wire radius and one for wire taper.
            IntellisenseManager.WirePostblocks.Add(new MPSyntaxLanguageItem("pradlist$", "Wire", string.Empty, "TOOLTABLE", "Call to output wire radius list."));
            IntellisenseManager.WirePostblocks.Add(new MPSyntaxLanguageItem("prapid$", "Wire", string.Empty, "LINEAR/ROTARY", "Linear move at rapid rate."));
            // prd1000$'s help text names matm1 through matm9 and the vtlofs values. They appear
            // only as text, and every other VECTOR entry around it is OBSOLETE.
            IntellisenseManager.WirePostblocks.Add(new MPSyntaxLanguageItem("prd1000$", "Wire", string.Empty, "VECTOR", "Intended to allow user to access matm1 through matm9 and vtlofsx, vtlofsy, vtlofsz."));
            IntellisenseManager.WirePostblocks.Add(new MPSyntaxLanguageItem("prot$", "Wire", string.Empty, "VECTOR", "OBSOLETE"));
            IntellisenseManager.WirePostblocks.Add(new MPSyntaxLanguageItem("prot0$", "Wire", string.Empty, "VECTOR", "OBSOLETE"));
            IntellisenseManager.WirePostblocks.Add(new MPSyntaxLanguageItem("protofs$", "Wire", string.Empty, "VECTOR", "OBSOLETE"));
            // pscomm0$ is the unbuffered counterpart of pcomment$ and shares its COMMENT category,
            // although the two are added far apart.
            IntellisenseManager.WirePostblocks.Add(new MPSyntaxLanguageItem("pscomm0$", "Wire", string.Empty, "COMMENT", "Postblock call for NC output of NCI file comments without buffering. Called when NCI comment line is processed."));
            // psection_end$ and psection_start$ are the only STREAM entries. The end postblock is
            // added before the start one.
            IntellisenseManager.WirePostblocks.Add(new MPSyntaxLanguageItem("psection_end$", "Wire", string.Empty, "STREAM", "Postblock call for NC section processing when line or character count is reached or exceeded to end section."));
            IntellisenseManager.WirePostblocks.Add(new MPSyntaxLanguageItem("psection_start$", "Wire", string.Empty, "STREAM", "Postblock call for NC section processing when line or character count is reached or exceeded to start section."));
            // psof$, psof_end$, psof0$ and psof00$ repeat the base/_end/0/00 naming used for
            // end-of-file and tool change. psof_end$ stays in TOOLCHANGE/EOF like psof$.
            IntellisenseManager.WirePostblocks.Add(new MPSyntaxLanguageItem("psof$", "Wire", string.Empty, "TOOLCHANGE/EOF", "Postblock call for the start-of-file tool change. Used to perform the first tool change and rapid position."));
            IntellisenseManager.WirePostblocks.Add(new MPSyntaxLanguageItem("psof_end$", "Wire", string.Empty, "TOOLCHANGE/EOF", "This postblock is called after the call to psof is completed."));
            IntellisenseManager.WirePostblocks.Add(new MPSyntaxLanguageItem("psof0$", "Wire", string.Empty, "TOOLCHANGE/EOF", "Postblock call for the start-of-file tool change. Used to perform the first tool change and rapid position. Only with zero tool number."));
            IntellisenseManager.WirePostblocks.Add(new MPSyntaxLanguageItem("psof00$", "Wire", string.Empty, "TOOLCHANGE/EOF", "Allow manipulation of data before calls to start-of-file postblocks."));
            IntellisenseManager.WirePostblocks.Add(new MPSyntaxLanguageItem("psubcall$", "Wire", string.Empty, "SUBPROGRAM", "Subprogram postblock call in Wire."));
            IntellisenseManager.WirePostblocks.Add(new MPSyntaxLanguageItem("psynclath$", "Wire", string.Empty, "SYNC/AXIS COMBO", "Called when comment is preceded with ~."));
            // ptlchg_end$ and ptlchg0_end$ are filed under TOOLTABLE, while ptlchg$, ptlchg0$ and
            // ptlchg00$ are under TOOLCHANGE/EOF. Filtering by category therefore splits the
            // tool-change entries across two groups.
            IntellisenseManager.WirePostblocks.Add(new MPSyntaxLanguageItem("ptlchg$", "Wire", string.Empty, "TOOLCHANGE/EOF", "Postblock call for an actual tool change. Used to perform the tool change and rapid position."));
            IntellisenseManager.WirePostblocks.Add(new MPSyntaxLanguageItem("ptlchg_end$", "Wire", string.Empty, "TOOLTABLE", "This postblock is called after the call to ptlchg is completed."));
            // The null tool change help text says the tool number stays the same while other
            // settings may differ. That is what separates ptlchg0$ from ptlchg$.
            IntellisenseManager.WirePostblocks.Add(new MPSyntaxLanguageItem("ptlchg0$", "Wire", string.Empty, "TOOLCHANGE/EOF", "Postblock call for a null tool change. Null tool changes occur when moving from one chain to another. The tool number does not change but tool planes, work offsets, subprograms or spindle speeds may be different."));
            IntellisenseManager.WirePostblocks.Add(new MPSyntaxLanguageItem("ptlchg0_end$", "Wire", string.Empty, "TOOLTABLE", "This postblock is called after the call to ptlchg0 is completed."));
            IntellisenseManager.WirePostblocks.Add(new MPSyntaxLanguageItem("ptlchg00$", "Wire", string.Empty, "TOOLCHANGE/EOF", "Allow manipulation of data before calls to actual and null tool change postblocks."));
            // ptlchg1002$'s help text refers to the tlchng_aft strategy, which reads one move
            // ahead before the normal tool-change postblock runs.
            IntellisenseManager.WirePostblocks.Add(new MPSyntaxLanguageItem("ptlchg1002$", "Wire", string.Empty, "TOOLCHANGE/EOF", "Postblock called with the tlchng_aft strategy on the actual NCI Gcode tool change. tlchng_aft strategy reads the first toolpath move after the tool change NCI Gcode and then calls the normal tool change postblock. This prevents skipping information on the first move after a tool change."));
            // The " // " markers inside this string list three branches on posttype (1, 2,
            // otherwise). They stay plain text in the help string, and mtoolend and ltoolend are
            // not added as entries here.
            IntellisenseManager.WirePostblocks.Add(new MPSyntaxLanguageItem("ptoolend$", "Wire", string.Empty, "TOOLCHANGE/EOF", "The 1011 NCI Gcode is the first NCI line that starts the tool change series of NCI lines. This call is performed before any values are passed from the Miscellaneous Reals to output NC code to end the prior tool. // posttype = 1 and mtoolend, call postblock mtoolend // posttype = 2 and ltoolend, call postblock ltoolend // Otherwise, call postblock ptoolend."));
            // ptooltable$ and puid_list$ both point to x_tooltable$ options in their help text.
            // ptooltbl$, added next, is marked OBSOLETE.
            IntellisenseManager.WirePostblocks.Add(new MPSyntaxLanguageItem("ptooltable$", "Wire", string.Empty, "TOOLTABLE", "This postblock is called with the enhanced tool table. See x_tooltable$ options."));
            IntellisenseManager.WirePostblocks.Add(new MPSyntaxLanguageItem("ptooltbl$", "Wire", string.Empty, "TOOLTABLE", "OBSOLETE"));
            IntellisenseManager.WirePostblocks.Add(new MPSyntaxLanguageItem("ptplane$", "Wire", string.Empty, "VECTOR", "OBSOLETE"));
            IntellisenseManager.WirePostblocks.Add(new MPSyntaxLanguageItem("ptprlist$", "Wire", string.Empty, "TOOLTABLE", "Call to output wire taper list."));
            IntellisenseManager.WirePostblocks.Add(new MPSyntaxLanguageItem("ptransint$", "Wire", string.Empty, "MISC", "Entry postblock for 1032 line (misc ints for transform operations)."));
            IntellisenseManager.WirePostblocks.Add(new MPSyntaxLanguageItem("ptransreal$", "Wire", string.Empty, "MISC", "Entry postblock for 1033 line (misc reals for transform operations)."));
            IntellisenseManager.WirePostblocks.Add(new MPSyntaxLanguageItem("puid_list$", "Wire", string.Empty, "TOOLTABLE", "This postblock is called with the enhanced tool table for axis combination and axis component data. See x_tooltable$ options."));
            // pwrtt$ and pwrttparam$ are both described as running during the preparatory read of
            // the NCI file, before normal output. Both are in the TOOLTABLE category.
            IntellisenseManager.WirePostblocks.Add(new MPSyntaxLanguageItem("pwrtt$", "Wire", string.Empty, "TOOLTABLE", "Calls to this postblock occur on the tool change NCI Gcodes during a preparatory read of the NCI file. All NCI lines from the previous tool are read prior to the postblock call."));
            IntellisenseManager.WirePostblocks.Add(new MPSyntaxLanguageItem("pwrttparam$", "Wire", string.Empty, "TOOLTABLE", "Calls to this postblock occur during the preparatory read of the NCI file. The purpose of this postblock is to allow the parameter and comments to be captured during the pre-read routine."));
            // The last three calls are Z-only motion entries. pz1$ is OBSOLETE, and pz$ and
            // pzrapid$ are the feed and rapid forms.
            IntellisenseManager.WirePostblocks.Add(new MPSyntaxLanguageItem("pz$", "Wire", string.Empty, "LINEAR/ROTARY", "Linear feed Z only."));
            IntellisenseManager.WirePostblocks.Add(new MPSyntaxLanguageItem("pz1$", "Wire", string.Empty, "LINEAR/ROTARY", "OBSOLETE"));
            // This is the hundredth and final Add. Once it returns, WirePostblocks holds every
            // entry written in this method, and nothing else here changes that collection.
            IntellisenseManager.WirePostblocks.Add(new MPSyntaxLanguageItem("pzrapid$", "Wire", string.Empty, "LINEAR/ROTARY", "Linear rapid Z only."));
        }
    }
}
