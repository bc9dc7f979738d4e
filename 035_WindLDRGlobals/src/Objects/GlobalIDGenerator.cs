/*
 * Hands out increasing IDs from one static counter: reads give 0, 1, 2…; Reset restarts at 0.
 */
namespace WindLDR.Globals.Objects
{
	public static class GlobalIDGenerator
	{
        private static uint _currentID = 0;
        public static uint NextID
		{
            get { return _currentID++; }
        }
        public static void Reset()
		{
            _currentID = 0;
        }
    }
}
