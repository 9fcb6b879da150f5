/*
 * Orders JValue objects by ascending svgY, then by svgX when svgY values are equal.
 */
using System;
using System.Collections;

namespace BYOJeopardy_net
{
    class CompSvgY : IComparer
    {
        public int Compare(object obj1, object obj2)
        {
           JValue j1 = (JValue)obj1;
            JValue j2 = (JValue)obj2;

            // Every argument is cast to JValue, so other types throw.
            if(j1.svgY != j2.svgY)
            return (j1.svgY).CompareTo(j2.svgY);

            return (j1.svgX).CompareTo(j2.svgX);
        }
    }
}
