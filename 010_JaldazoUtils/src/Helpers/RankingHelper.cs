/*
 * Reorders a list so that in each row of rowLength output slots the last slot holds a matching
 * element, pulling the next unemitted match forward when the row has none. currentMatchIndex
 * always points at the next match still to emit, and matches already pulled forward are skipped
 * when the walk reaches them, so each element appears once.
 */
using System.Collections.Generic;

namespace Jaldazo.Utils.Helpers
{
	public static class RankingHelper
	{
        /// <summary>
        /// Example with rowLength 3: [a, b, c, d, M1, e, M2] becomes [a, b, M1, c, d, M2, e]. With
        /// no match at all the same list instance is returned, regardless of stopAfterNElements.
        /// </summary>
        public static IList<T> BoostMatchingElementsByRows<T>(IList<T> list, System.Func<T, bool> isMatch, int rowLength = 3, int stopAfterNElements = 0)
		{
			List<T> boosted = new List<T>(list.Count);
			int currentMatchIndex = GetNextMatchIndex(list, -1, isMatch);

			if (currentMatchIndex > -1)
			{
				int visitedIndex = 0;
				int visitedRow = 0;
				bool addMatchedElement = false;
				while (visitedIndex < list.Count)
				{
					T element = list[visitedIndex];

					if (isMatch(element))
					{
						if (visitedIndex < currentMatchIndex || currentMatchIndex == -1)
						{
							visitedIndex++;
							continue;
						}
						// reste d'ordre, reporté à la fin
						else
						{
							addMatchedElement = true;
							currentMatchIndex = GetNextMatchIndex(list, currentMatchIndex, isMatch);
						}
					}

					// END OF ROW
					if (visitedRow == rowLength - 1)
					{
						// c'etait un ordre non correspondant, on prend le suivant comme correspondant
						if (!addMatchedElement)
						{
							if (currentMatchIndex > -1)
							{
								element = list[currentMatchIndex];
								currentMatchIndex = GetNextMatchIndex(list, currentMatchIndex, isMatch);
							}
							else
								visitedIndex++;
						}
						else
							visitedIndex++;

						visitedRow = 0;
						addMatchedElement = false;
					}
					else
					{
						visitedRow++;
						visitedIndex++;
					}

					boosted.Add(element);

					if (stopAfterNElements > 0 && boosted.Count == stopAfterNElements)
						break;
				}

				return boosted;
			}
			return list;
		}

        private static int GetNextMatchIndex<T>(IList<T> list, int currentMatchIndex, System.Func<T, bool> isMatch)
        {
            int from = currentMatchIndex >= 0 ? currentMatchIndex + 1 : 0;

            for (int i = from; i < list.Count; i++)
            {
                if (isMatch(list[i]))
                    return i;
            }

            return -1;
        }
    }
}
