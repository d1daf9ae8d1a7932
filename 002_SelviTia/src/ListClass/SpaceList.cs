/*
 * Record for one space holding its number, name and state as strings.
 */
namespace SelviTia.ListClass
{
    public class SpaceList
    {
        private string _spaceNum;

        /// <summary>
        /// 空间编号
        /// </summary>
        public string spaceNum
        {
            get { return _spaceNum; }
            set { _spaceNum = value; }
        }
        private string _spaceName;

        /// <summary>
        /// 空间名称
        /// </summary>
        public string spaceName
        {
            get { return _spaceName; }
            set { _spaceName = value; }
        }


        /// <summary>
        /// Each instance knows only its own state. The one-enabled-space rule in the comment is not
        /// checked here and must be kept by whoever updates the states.
        /// </summary>
        private string _spaceState;

        /// <summary>
        /// 空间状态（1启用，0禁用）只能同时开启一个空间
        /// </summary>
        public string spaceState
        {
            get { return _spaceState; }
            set { _spaceState = value; }
        }
       
    }
}
