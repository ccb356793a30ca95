// Stands in for Unity's Android bridge (AndroidJavaObject, AndroidJavaClass, AndroidJavaException).
// The player has no Java runtime, so no Java class stands behind a name: a call that returns a value
// throws AndroidJavaException, as a device does for a missing class; a call without a result is dropped.
using System;

namespace UnityEngine
{
	public class AndroidJavaException : Exception
	{
		public AndroidJavaException(string message) : base(message) {}
	}

	public class AndroidJavaObject : IDisposable
	{
		protected readonly string m_class;

		public AndroidJavaObject(string className, params object[] args) { m_class = className; }

		protected AndroidJavaException Missing(string member)
		{
			return new AndroidJavaException("java.lang.ClassNotFoundException: " + m_class + " (" + member + ")");
		}

		public void Call(string methodName, params object[] args) {}
		public T Call<T>(string methodName, params object[] args) { throw Missing(methodName); }
		public void CallStatic(string methodName, params object[] args) {}
		public T CallStatic<T>(string methodName, params object[] args) { throw Missing(methodName); }
		public T GetStatic<T>(string fieldName) { throw Missing(fieldName); }

		public void Dispose() {}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) {}
	}
}
