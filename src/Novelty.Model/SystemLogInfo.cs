using System;


namespace Novelty.Model
{
	/// <summary>
	/// 表(System_Log_Info)的业务模型
	/// </summary>
	public class SystemLogInfo : System.IComparable
	{
		#region Default ( Empty ) Class Constructor
		
		/// <summary>
		/// NHibernate needs this parameterless constructor, and the virtual members let it build
		/// proxies.
		/// </summary>
		public SystemLogInfo()
		{
		}
		
		#endregion

		// 系统日志编号
		private int _systemLogId;
		// 操作时间
		private DateTime _operationTime;
		// 描述
		private string _description = string.Empty;
		// IP
		private string _iPAddress = string.Empty;
		// 操作人编号
		private decimal _userSerial ;

		// 事件类型
		private EventTypeInfo _eventType;

		#region Full Constructor

		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="systemLogId">系统日志编号</param>
		/// <param name="operationTime">操作时间</param>
		/// <param name="description">描述</param>
		/// <param name="iPAddress">IP</param>
		/// <param name="userSerial">操作人编号</param>
		/// <param name="eventType">事件类型</param>
		public SystemLogInfo(int systemLogId, DateTime operationTime, string description, string iPAddress, decimal userSerial, EventTypeInfo eventType)
		{
			// Nothing is checked here, so a null eventType or description is stored as given.
			this._systemLogId = systemLogId;
			this._operationTime = operationTime;
			this._description = description;
			this._iPAddress = iPAddress;
			this._eventType = eventType;
			this._userSerial = userSerial;
		}
		#endregion

		/// <summary>
		/// 获取或设置 系统日志编号
		/// </summary>
		public virtual int SystemLogId
		{
			get { return _systemLogId; }
			set
			{
				if( _systemLogId == value ) return;
				_systemLogId = value;
			}
		}
		
		/// <summary>
		/// 获取或设置 操作时间
		/// </summary>
		public virtual DateTime OperationTime
		{
			get { return _operationTime; }
			set
			{
				// DateTime == compares ticks only, so the same ticks with a different Kind count
				// as unchanged and the old Kind stays.
				if( _operationTime == value ) return;
				_operationTime = value;
			}
		}
		
		/// <summary>
		/// 获取或设置 描述
		/// </summary>
		public virtual string Description
		{
			get { return _description; }
			set
			{
				if( _description == value ) return;
				_description = value;
			}
		}
		
		/// <summary>
		/// 获取或设置 IP
		/// </summary>
		public virtual string IPAddress
		{
			get { return _iPAddress; }
			set
			{
				if( _iPAddress == value ) return;
				_iPAddress = value;
			}
		}
		
		/// <summary>
		/// 获取或设置 操作人编号
		/// </summary>
		public virtual decimal UserSerial
		{
			get { return _userSerial; }
			set
			{
				if( _userSerial == value ) return;
				_userSerial = value;
			}
		}
		
		/// <summary>
		/// 获取或设置 事件类型
		/// </summary>
		public virtual EventTypeInfo EventType
		{
			get { return _eventType; }
			set
			{
				// This == compares references, so a different instance that Equals calls equal is
				// still assigned.
				if( _eventType == value ) return;
				_eventType = value;
			}
		}


		#region Override

		/// <summary>
		/// 重载：判断是否相等
		/// </summary>
		/// <param name="obj">要比较的对象</param>
		/// <returns>true or false</returns>
		public override bool Equals(object obj)
		{
			// Any other type, null included, throws InvalidCastException instead of giving false.
			if(	!(obj is SystemLogInfo) )
			{
				throw new InvalidCastException("比较的对象不是 SystemLogInfo 的类型！");
			}
			
			SystemLogInfo tObj = (SystemLogInfo)obj;
			// Equality is by SystemLogId alone. Two unsaved entries both have id 0, so they count
			// as equal.
			return _systemLogId == tObj.SystemLogId;
		}
		
		/// <summary>
		/// 重载：返回可被散列的值
		/// </summary>
		/// <returns></returns>
		public override int GetHashCode()
		{
			// Equal ids give equal hashes. For example, id 5 gives 500, and large ids wrap in the
			// default unchecked context.
			return 100 * _systemLogId.GetHashCode();
		}
		
		#endregion


		#region IComparable 成员

		/// <summary>
		/// 自定义比较方法
		/// </summary>
		/// <param name="obj"></param>
		/// <returns></returns>
		public int CompareTo(object obj)
		{
			if(	!(obj is SystemLogInfo) )
			{
				throw new InvalidCastException("比较的对象不是 SystemLogInfo 的类型！");
			}

			SystemLogInfo tObj = (SystemLogInfo)obj;
			// Sorts ascending by SystemLogId and throws for other types, the same as Equals.
			return this._systemLogId.CompareTo(tObj.SystemLogId);

		}

		#endregion
	}
}
