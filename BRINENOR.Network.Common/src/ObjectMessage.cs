using System;

namespace BRINENOR.Network.Common
{
    /// <summary>
    /// 实体通用结构
    /// </summary>
    public class ObjectMessage
    {
        /// <summary>
        /// 发送对象指向
        /// </summary>
        public Guid ToUserId;

        /// <summary>
        /// 发送方
        /// </summary>
        public Guid FromUserId;

        /// <summary>
        /// 数据类型
        /// </summary>
        public Guid ObjectType;

        /// <summary>
        /// 序列化对象
        /// </summary>
        public byte[] Data;

        /// <summary>
        /// 新建一个实体对象
        /// </summary>
        /// <param name="newToUserID">发送对象</param>
        /// <param name="newFromUserID">发送方</param>
        /// <param name="newObjectType">数据类型</param>
        /// <param name="newData">数据</param>
        public ObjectMessage(Guid newToUserID, Guid newFromUserID, Guid newObjectType, byte[] newData)
        {
            this.ToUserId = newToUserID;
            this.FromUserId = newFromUserID;
            this.ObjectType = newObjectType;
            // Only the array reference is stored, so the caller's buffer and every reference to this
            // message share one byte array; later changes to it show through. A null array is
            // accepted as is, and no field is checked.
            this.Data = newData;
        }
    }
}
