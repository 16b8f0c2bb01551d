/*
 * Holds an inclusive rectangle of grid cells by its four edge indices and derives its start, size
 * and position from them.
 */
namespace VALRELIO.Studio.Controls.Editor.Page.Entity
{
    class RangeModel
    {
        /// <summary>
        /// Left
        /// </summary>
        public int Left;
        /// <summary>
        /// Top
        /// </summary>
        public int Top;
        /// <summary>
        /// Bottom
        /// </summary>
        public int Bottom;

        /// <summary>
        /// Right
        /// </summary>
        public int Right;


        /// <summary>
        /// A Top of 0 is read as 1, so RowStart never returns 0. Row returns Top without this
        /// adjustment.
        /// </summary>
        public int RowStart
        {
            get
            {
                if (Top == 0) return 1;
                return Top;
            }
        }

        /// <summary>
        /// A Left of 0 is read as 1, matching RowStart.
        /// </summary>
        public int ColStart
        {
            get
            {
                if (Left == 0) return 1;
                return Left;
            }
        }


        /// <summary>
        /// Both edges count, so Left 2 and Right 4 give a Width of 3. Height works the same way.
        /// </summary>
        public int Width
        {
            get
            {
                return Right - Left + 1;
            }
        }

        public int Height
        {
            get
            {
                return Bottom - Top + 1;
            }
        }

        public int Row
        {
            get
            {
                return Top;
            }
        }

        public int Col
        {
            get
            {
                return Left;
            }
        }



    }
}
