using System.Collections.Generic;

namespace WindLDR.ScriptManager.ScriptCompiler
{
    /// <summary>
    /// 공통필터 - 디바이스 필터
    /// </summary>
    public class DeviceFilter
    {
        // 디바이스 필터.
        public List<string> DeviceFilters;

        // Lock 여부
        public bool IsLocked;
            
        /// <summary>
        /// 초기화
        /// </summary>
        public DeviceFilter()
        {
            // Starts with no filters and unlocked, so callers can add to the list right away.
            DeviceFilters = new List<string>();
            IsLocked = false;
        }

        /// <summary>
        /// list와 IsLock 으로 초기화
        /// </summary>
        /// <param name="list"></param>
        /// <param name="islock"></param>
        public DeviceFilter(List<string> list, bool islock)
        {
            // Keeps the caller's list itself, not a copy, so later changes made through either
            // reference show in both.
            DeviceFilters = list;
            IsLocked = islock;
        }
    }
}
