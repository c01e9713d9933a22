using System;


namespace Novelty.Model
{
	/// <summary>
	/// 表(Event_Type_Info)的业务模型
	/// </summary>
	public class EventTypeInfo : System.IComparable
	{
		#region Default ( Empty ) Class Constructor
		
		/// <summary>
		/// NHibernate needs this parameterless constructor, and the virtual members let it build
		/// proxies.
		/// </summary>
		public EventTypeInfo()
		{
		}
		
		#endregion

		// 事件编号
		private int _eventId;
		// 父事件编号
		private int _eventParentId;
		// 事件名称
		private string _eventName = string.Empty;
		// 事件描述
		private string _description = string.Empty;

		// 系统日志
		private System.Collections.IList _systemLogs;

		#region Full Constructor

		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="eventId">事件编号</param>
		/// <param name="eventParentId">父事件编号</param>
		/// <param name="eventName">事件名称</param>
		/// <param name="description">事件描述</param>
		public EventTypeInfo(int eventId, int eventParentId, string eventName, string description)
		{
			this._eventId = eventId;
			this._eventParentId = eventParentId;
			this._eventName = eventName;
			this._description = description;
		}
		#endregion

		/// <summary>
		/// 获取或设置 事件编号
		/// </summary>
		public virtual int EventId
		{
			get { return _eventId; }
			set
			{
				// Assigning the same value is skipped, which has no visible effect on a plain
				// field.
				if( _eventId == value ) return;
				_eventId = value;
			}
		}
		
		/// <summary>
		/// 获取或设置 父事件编号
		/// </summary>
		public virtual int EventParentId
		{
			get { return _eventParentId; }
			set
			{
				if( _eventParentId == value ) return;
				_eventParentId = value;
			}
		}
		
		/// <summary>
		/// 获取或设置 事件名称
		/// </summary>
		public virtual string EventName
		{
			get { return _eventName; }
			set
			{
				if( _eventName == value ) return;
				_eventName = value;
			}
		}
		
		/// <summary>
		/// 获取或设置 事件描述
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
		/// 获取或设置 系统日志
		/// </summary>
		public virtual System.Collections.IList SystemLogs
		{
			get	
			{
				// Never returns null: a new type reads an empty list with Count 0, and a null set
				// through the setter is replaced on the next read.
				if ( _systemLogs == null )
				{
					_systemLogs = new System.Collections.ArrayList();
				}
				return _systemLogs; 
			}
			set { _systemLogs = value; }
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
			if(	!(obj is EventTypeInfo) )
			{
				throw new InvalidCastException("比较的对象不是 EventTypeInfo 的类型！");
			}
			
			EventTypeInfo tObj = (EventTypeInfo)obj;
			// Equality is by EventId alone; name, parent and description are ignored.
			return _eventId == tObj.EventId;
		}
		
		/// <summary>
		/// 重载：返回可被散列的值
		/// </summary>
		/// <returns></returns>
		public override int GetHashCode()
		{
			// Equal ids give equal hashes, which matches Equals. For example, id 3 gives 300, and
			// large ids wrap in the default unchecked context.
			return 100 * _eventId.GetHashCode();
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
			// Throws for null and for other types, the same as Equals.
			if(	!(obj is EventTypeInfo) )
			{
				throw new InvalidCastException("比较的对象不是 EventTypeInfo 的类型！");
			}

			EventTypeInfo tObj = (EventTypeInfo)obj;
			// Sorts ascending by EventId.
			return this._eventId.CompareTo(tObj.EventId);

		}

		#endregion
	}
}
