/*
 * Holds a title and file string; Clear sets both empty.
 */
using DRARIRO;

    public class HelpUIData
    {
        public string Tile;
        public string File;

		public void Clear()
		{
			Tile = "";
			File = "";
		}
    }
