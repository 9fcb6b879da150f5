/*
 * Holds a named topic with a position and an array of JValue entries. Each Add builds a new array
 * one slot longer and copies the old entries in.
 */
using System;
using System.Collections.Generic;

namespace BYOJeopardy_net
{
    public class JTopic
    {
        public float svgX = 0;
        public float svgY = 0;
        public string name = "";
        public JValue[] Values = new JValue[0];

        public void Add(string value, string question, string answer)
        {
            var list = new JValue[Values.Length + 1];
            Values.CopyTo(list, 0);
            JValue jvNew = new JValue();
            jvNew.answer = answer;
            jvNew.question = question;
            jvNew.value = value;
            list[Values.Length] = jvNew;
            Values = list;
        }

        /// <summary>
        /// Stores the given reference itself, so later edits to that object show through Values.
        /// </summary>
        public void Add(JValue value)
        {
            var list = new JValue[Values.Length + 1];
            Values.CopyTo(list, 0);
            list[Values.Length] = value;
            Values = list;
        }

        public void Clear ()
        {
            // Replaces the array rather than emptying it, so arrays read from Values earlier keep
            // their entries.
            Values = new JValue[0];
        }
    }
}
