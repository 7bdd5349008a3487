using System.Drawing;

namespace AIBoxZoneCountViewer
{
    /// <summary>
    /// マップ管理クラス
    /// </summary>
    public class Map
    {
        /// <summary>マップ番号</summary>
        public uint MapNum { get; set; }
        /// <summary>マップ名</summary>
        public string Name { get; set; }
        /// <summary>マップ画像</summary>
        public Image Img { get; set; }

        /// <summary>マップの現場名を返す</summary>
        /// <returns>マップの現場名</returns>
        public override string ToString() => Name;

        /// <summary>クローン作成</summary>
        /// <returns>マップ</returns>
        public Map Clone() => new Map()
        {
            MapNum = MapNum,
            Name = Name,
            Img = (Image)Img?.Clone()
        };
    }
}
