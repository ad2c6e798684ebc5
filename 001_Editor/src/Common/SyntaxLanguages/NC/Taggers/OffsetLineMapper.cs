/*
 * Maps a line to its aligned line by adding every offset keyed at or before it; UpdateOffsets
 * swaps in a new map.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Editor.Common.SyntaxLanguages.NC.Taggers
{
	internal class OffsetLineMapper : IAlignedLineMapper
	{
		private IReadOnlyDictionary<int, int> lineToOffsetMap;

		public OffsetLineMapper(IReadOnlyDictionary<int, int> lineToOffsetMap)
		{
			UpdateOffsets(lineToOffsetMap);
		}

		public void UpdateOffsets(IReadOnlyDictionary<int, int> newLineToOffsetMap)
		{
			lineToOffsetMap = newLineToOffsetMap;
		}

		public int LineToAlignedLine(int line)
		{
			return line + lineToOffsetMap.Where(pair => pair.Key <= line).Select(pair => pair.Value).Sum();
		}
	}
}
