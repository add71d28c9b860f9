/*
 * Chooses the next non-important play by cycling through priority values in ascending order,
 * remembering the last picked priority in prevIndex. Pick walks at most one full round from the
 * lowest to the highest queued priority and takes the first play with each value. It accepts the
 * play only if its MaxMoveCount reaches the manager's minimum, and then sets that limit to the
 * manager's maximum.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace WhaleLibrary.Model
{
    /// <summary>
    /// 再生動作の取得を行います。
    /// </summary>
    public sealed class AutoPlayPicker
    {
        private readonly AutoPlayManager manager;
        private int prevIndex = -1;

        public AutoPlayPicker( AutoPlayManager manager )
        {
            this.manager = manager;
        }

        /// <summary>
        /// Wraps any index outside minIndex..maxIndex to minIndex; for example, 6 with the range 2
        /// to 5 gives 2.
        /// </summary>
        private static int CircularIndex( int index , int minIndex, int maxIndex )
        {
            if ( minIndex <= index )
            {
                if ( index <= maxIndex )
                {
                    return index;
                }
                return minIndex;
            }
            else
            {
                return minIndex;
            }
        }

        /// <summary>
        /// 再生動作を拾ってきます。
        /// </summary>
        public AutoPlayEx Pick( IEnumerable<AutoPlayEx> autoPlayList )
        {
            if ( autoPlayList == null )
            {
                throw new ArgumentNullException();
            }
            if ( !autoPlayList.Any() )
            {
                return null;
            }

            var min = autoPlayList.Min( e => 
            {
                return e.Priority;
            });
            var max = autoPlayList.Max( e => e.Priority );

            var count = max - min + 1;
            var temp = this.prevIndex;
            for ( var i = 0 ; i < count ; ++i )
            {
                // Example with priorities 2 and 5: prevIndex -1 picks 2. The next call tries 3, 4
                // and then picks 5. The call after that wraps to 2.
                temp = CircularIndex( temp + 1 , min , max );
                var autoPlay = autoPlayList.FirstOrDefault( e => temp == e.Priority );
                if ( autoPlay != null && autoPlay.MaxMoveCount >= this.manager.AutoPlayMinimumMoveCount )
                {
                    autoPlay.MaxMoveCount = this.manager.AutoPlayMaximumMoveCount;
                    this.prevIndex = autoPlay.Priority;
                    return autoPlay;
                }
            }

            return null;
        }
    }
}
