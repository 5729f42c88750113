/*
 * Collects worksheet cells by row and column number in insertion order and renders them as
 * spreadsheet reference text. The output is a first-to-last range such as A1:B3, that range
 * wrapped in SUM(...), or every cell joined with plus signs. Each cell converts itself to a
 * letter-plus-row reference through CCell.ExcelCell.
 */
namespace DalnoTra {
    using System.Collections.Generic;
    using System;

    public class CExcelCells {

        /// <summary>
        /// Cells in the order AddCell was called. The range and sum properties read them in that
        /// order, so duplicates and unsorted cells are kept as given.
        /// </summary>
        private List<CCell> MyCells;

        public List<CCell> Cells {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return MyCells;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void AddCell(int Row, int Col) {
            MyCells.Add(new CCell(Row, Col));
        }

        public string CellRange {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // An empty collection yields an empty string, which SummedCellsRange passes along
                // unchanged.
                if ((MyCells.Count == 0)) {
                    return "";
                }
// Me is empty          
                if ((MyCells.Count == 1)) {
                    return MyCells[0].ExcelCell;
// return single cell in range
                }
                // Only the first and last added cells are used, not the smallest and largest.
                // Adding (1,1) then (3,2) gives A1:B3, while adding them in reverse gives B3:A1.
                return MyCells[0].ExcelCell + ':' + MyCells[(MyCells.Count - 1)].ExcelCell;
            }
        }
// more than one cell

        public string SummedCellsRange {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                var TheCellRange = CellRange;
                // A colon appears only when CellRange joined two cells, so a single cell such as
                // A1, or an empty string, stays bare.
                if (TheCellRange.Contains(":")) {
                    return "SUM(" + TheCellRange + ")";
                }
                return TheCellRange;
            }
        }

        public string SummedCellsDiscrete {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                string TheSum = default(string);

                TheSum = "";

                // Every cell is listed, duplicates included; cells (1,1),(2,3) give A1+C2.
                foreach (CCell nextCell in MyCells) {
                    if ((TheSum != "")) {
                        TheSum = (TheSum + ("+" + nextCell.ExcelCell));
                    } else {
                        TheSum = nextCell.ExcelCell;
                    }
                }

                return TheSum;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public CExcelCells() {
            MyCells = new List<CCell>();
        }

        public class CCell {
            public int Row;
            public int Col;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public CCell(int TheRow, int TheCol) {
                Row = TheRow;
                Col = TheCol;
            }

            public string ExcelCell {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get {
                    char TheColChar = default(char);
                    int SecondColChar = default(int);

                    TheColChar = 'A';
                    // Columns are 1-based: Col 1 maps to 'A' and Col 3 to 'C' by offsetting the
                    // character code. The row number is appended, so Row 5, Col 3 gives C5.
                    SecondColChar = TheColChar + Col - 1;
                    TheColChar = (char)SecondColChar;
                    return TheColChar.ToString() + Row.ToString();
                }
            }
        }
    }
}
