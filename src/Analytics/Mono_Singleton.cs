using UnityEngine;

namespace Analytics
{
	/// <summary>
	/// Singleton base class inherited from MonoBehaviour
	/// Applying coding principle SRP and avoid codes duplication.
	///
	///
	/// Usage:
	/// public class YourClassName : MonoSingleton<YourClassName> { }
	/// 
	/// References: 
	/// https://unity3d.com/learn/tutorials/projects/2d-roguelike/completing-game-loop?playlist=20081
	/// http://wiki.unity3d.com/index.php/Singleton
	/// 
	/// </summary>
	/// <typeparam name="T">your component class type. this connection is for strong type checking.</typeparam>
	/// 
	public class MonoSingleton<T> : MonoBehaviour where T : MonoBehaviour
	{
		//Singleton variable
		private static T s_Instance;
		/// <summary>
		/// Static per closed type T and set when the application quits, so Instance then returns null
		/// for that type.
		/// </summary>
		private static bool s_IsDestroyed = false;

		public MonoSingleton()
		{
		}

		/// <summary>
		/// Instance Property. Returns the existing component in the scene, or creates a persistent one.
		/// </summary>
		public static T Instance
		{
			get
			{
				if (s_IsDestroyed)
				{
					return null;
				}
				
				if (s_Instance == null)
				{
					// A component already in the scene is reused; only a newly created holder is
					// kept across scene loads.
					s_Instance = FindObjectOfType(typeof(T)) as T;
					if (s_Instance == null)
					{
						GameObject holder = new GameObject(typeof(T).Name);
						DontDestroyOnLoad(holder);
						s_Instance = holder.AddComponent(typeof(T)) as T;
					}
				}

				return s_Instance;
			}
		}

		/// <summary>
		/// When Unity quits, it destroys objects in a random order.
		/// Once the application quits, Instance returns null,
		/// so no new instance is created afterwards.
		/// </summary>
		protected virtual void OnDestroy()
		{
			if (s_Instance == this)
			{
				s_Instance = null;
			}
		}

		protected virtual void OnApplicationQuit()
		{
			s_IsDestroyed = true;
		}
	}
}
