/*
 * One clue's value, question, answer and position; only page starts null.
 */
namespace BYOJeopardy_net
{
    public class JValue
    {
        public string value = "";
        public string page;
        public string question = "";
        public string answer = "";
        public float svgX = 0;
        public float svgY = 0;
    }
}
