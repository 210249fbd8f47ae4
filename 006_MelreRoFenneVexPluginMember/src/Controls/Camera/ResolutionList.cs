/*
 * A list of Resolution values whose AddIfNew appends an item only when no equal one is already
 * present.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace MelreRo.FenneVex.Plugin.Member.Controls.Camera
{
    public class ResolutionList : List<Resolution>
    {
        public bool AddIfNew(Resolution item)
        {
            // Contains scans the list using Resolution's default equality, so which items count as
            // duplicates depends on that equality.
            if (this.Contains(item))
            {
                return false;
            }
            this.Add(item);
            return true;
        }
    }
}
