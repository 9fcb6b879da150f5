namespace BYOJeopardy_net {
	public enum byoj_node_type {
		Topic,
		Value,
		Question,
		Answer,
		Daily_Double,
		Total
	}

	/// <summary>
	/// The kind of change that an undo entry reverses.
	/// </summary>
	public enum byoj_node_undo {
		Added,
		Deleted,
		Edited
	}
}
