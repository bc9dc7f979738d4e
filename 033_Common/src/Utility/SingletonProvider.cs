namespace Common.Utility
{
    /// <summary>
    /// 아래 소스는, C# in Depth 2/e의 도움을 받았습니다.
    /// </summary>
    public class SingletonProvider<T> where T : new()
    {
        private class SingletonCreator
        {
            internal static readonly T instance = new T();

            /// <summary>
            /// An explicit static constructor stops the type from being marked beforefieldinit, so
            /// T is built lazily on first access of Instance rather than earlier.
            /// </summary>
            static SingletonCreator()
            {
            }
        }

        /// <summary>
        /// Singleton 객체 생성 처리
        /// </summary>
        public static T Instance 
        { 
            get 
            { 
                return SingletonProvider<T>.SingletonCreator.instance; 
            } 
        }

        /// <summary>
        /// 외부에서 생성하지 못하도록 private으로 선언
        /// </summary>
        private SingletonProvider() { }
    }
}
