namespace CEvent
{
	/// <summary>
	/// An event: its name and the values handed to its listeners (arg, arg1, arg2 are the first three).
	/// </summary>
	public class ZEvent
	{
		public string name;
		public object[] args;

		public ZEvent(string name, params object[] args)
		{
			this.name = name;
			this.args = args ?? new object[] { null };
		}

		public object arg { get { return GetArg(0); } set { SetArg(0, value); } }
		public object arg1 { get { return GetArg(1); } set { SetArg(1, value); } }
		public object arg2 { get { return GetArg(2); } set { SetArg(2, value); } }

		// A single array of another element type (a reply's list) is args itself, as C# passes it, and
		// one argument to the callers that read arg.
		private object GetArg(int index)
		{
			if (args.GetType() != typeof(object[]))
			{
				return index == 0 ? args : null;
			}
			return index < args.Length ? args[index] : null;
		}

		private void SetArg(int index, object value)
		{
			if (args.GetType() != typeof(object[]))
			{
				args = new object[] { args };
			}
			if (index >= args.Length)
			{
				System.Array.Resize(ref args, index + 1);
			}
			args[index] = value;
		}
	}
}
