/*
 * Holds the board's topics in an array that Add replaces with a copy one element longer.
 */
namespace BYOJeopardy_net
{
	using System;

	
	public class JBoard
	{
		public JTopic[] Topics=new JTopic[0];
		public void Add(JTopic topic)
		{
			JTopic[] Temp=new JTopic[Topics.Length+1]; 
			Topics.CopyTo(Temp,0);  
			Temp[Topics.Length]=topic;
			Topics=Temp;
		}

		public void Clear()
		{
			this.Topics=new JTopic[0];
		}
	}
}
