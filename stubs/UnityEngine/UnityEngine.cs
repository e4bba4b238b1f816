// A plain stand-in for the Unity engine, which cannot run here: only the members that the game's scripts call,
// and a player loop that the host (example/) runs one frame at a time. GUI draws nothing: it keeps the texts
// that the last OnGUI put on the screen. Physics is a velocity per Rigidbody and no more.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;
		public static Vector3 zero = new Vector3( 0, 0, 0 );

		public Vector3( float x, float y, float z )
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator +( Vector3 a, Vector3 b )
		{
			return new Vector3( a.x + b.x, a.y + b.y, a.z + b.z );
		}

		public static Vector3 operator -( Vector3 a, Vector3 b )
		{
			return new Vector3( a.x - b.x, a.y - b.y, a.z - b.z );
		}

		public static Vector3 operator *( Vector3 a, float d )
		{
			return new Vector3( a.x*d, a.y*d, a.z*d );
		}

		public static Vector3 Lerp( Vector3 a, Vector3 b, float t )
		{
			return a + (b - a)*Mathf.Clamp( t, 0, 1 );
		}
	}

	public struct Rect
	{
		/// <summary>
		/// All four arguments are ignored, unlike Unity's Rect, which stores them.
		/// </summary>
		public Rect( float x, float y, float width, float height )
		{
		}
	}

	public struct Color
	{
		public float r, g, b, a;
		public static Color blue = new Color( 0, 0, 1, 1 );
		public static Color black = new Color( 0, 0, 0, 1 );
		public static Color white = new Color( 1, 1, 1, 1 );
		public static Color yellow = new Color( 1, 1, 0, 1 );

		public Color( float r, float g, float b, float a )
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color Lerp( Color a, Color b, float t )
		{
			t = Mathf.Clamp( t, 0, 1 );
			return new Color( a.r + (b.r - a.r)*t, a.g + (b.g - a.g)*t, a.b + (b.b - a.b)*t, a.a + (b.a - a.a)*t );
		}
	}

	public enum TextAnchor { MiddleCenter }

	public enum DeviceType { Desktop, Handheld }

	public static class Mathf
	{
		public static float Clamp( float value, float min, float max )
		{
			return value < min ? min : value > max ? max : value;
		}
	}

	public static class Time
	{
		public static float time { get; internal set; }
		/// <summary>
		/// Fixed at 0.02 seconds and writable, unlike Unity, where it is the measured time of the
		/// last frame.
		/// </summary>
		public static float deltaTime = 0.02f;
	}

	public static class Screen
	{
		public static int width = 800;
		public static int height = 600;
	}

	public static class SystemInfo
	{
		public static DeviceType deviceType = DeviceType.Desktop;
	}

	public static class Input
	{
		public static Dictionary<string, float> axes = new Dictionary<string, float>();
		public static Vector3 acceleration;

		public static float GetAxis( string axisName )
		{
			// An axis that was never set gives 0 here, whereas Unity throws for an axis that is
			// not set up.
			return axes.GetValueOrDefault( axisName );
		}
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Held in memory only, so values last until DeleteAll or the process ends, unlike Unity,
		/// which saves them to disk.
		/// </summary>
		static Dictionary<string, object> prefs = new Dictionary<string, object>();

		public static bool HasKey( string key )
		{
			return prefs.ContainsKey( key );
		}

		public static int GetInt( string key )
		{
			return prefs.TryGetValue( key, out object v ) && v is int i ? i : 0;
		}

		public static float GetFloat( string key )
		{
			return prefs.TryGetValue( key, out object v ) && v is float f ? f : 0;
		}

		public static void SetInt( string key, int value )
		{
			prefs[key] = value;
		}

		public static void SetFloat( string key, float value )
		{
			prefs[key] = value;
		}

		public static void DeleteAll()
		{
			prefs.Clear();
		}
	}

	public class GUIStyle
	{
		public int fontSize;
		public TextAnchor alignment;
	}

	public class GUISkin
	{
		public GUIStyle label = new GUIStyle();
		public GUIStyle button = new GUIStyle();
	}

	public static class GUI
	{
		public static GUISkin skin = new GUISkin();
		public static Color backgroundColor;
		public static Color contentColor;
		public static List<string> screen = new List<string>();
		public static string clicked;

		public static void BeginGroup( Rect position )
		{
		}

		public static void EndGroup()
		{
		}

		public static void Label( Rect position, string text )
		{
			screen.Add( text );
		}

		public static bool Button( Rect position, string text )
		{
			screen.Add( "[" + text + "]" );
			if( text != clicked )
			{
				return false;
			}
			clicked = null;
			return true;
		}
	}

	public class GameObject
	{
		internal static List<GameObject> all = new List<GameObject>();
		public string name;
		public Transform transform = new Transform();
		List<Component> components = new List<Component>();

		public GameObject( string name )
		{
			this.name = name;
			all.Add( this );
		}

		public static GameObject Find( string name )
		{
			return all.Find( o => o.name == name );
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.gameObject = this;
			components.Add( c );
			return c;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach( Component c in components )
			{
				if( c is T t )
				{
					return t;
				}
			}
			return null;
		}

		public void SendMessage( string methodName )
		{
			foreach( Component c in components )
			{
				MethodInfo m = c.GetType().GetMethod( methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes );
				if( m != null )
				{
					m.Invoke( c, null );
				}
			}
		}
	}

	public class Transform
	{
		public Vector3 position;
	}

	public class Component
	{
		public GameObject gameObject;

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public Rigidbody rigidbody
		{
			get { return gameObject.GetComponent<Rigidbody>(); }
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
	}

	public class Camera : Behaviour
	{
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;

		public void AddForce( Vector3 force )
		{
			// No mass, drag or gravity: a force of (1, 0, 0) adds 0.02 to the velocity per call,
			// while a Unity Rigidbody also applies gravity by default.
			velocity = velocity + force*Time.deltaTime;
		}
	}

	public static class Application
	{
		public static Action[] scenes;
		public static int loadedLevel;
		static int next = -1;

		public static int levelCount
		{
			get { return scenes.Length; }
		}

		public static void LoadLevel( int index )
		{
			next = index;
		}

		public static void OpenURL( string url )
		{
			// Prints the address instead of opening it, unlike Unity.
			Console.WriteLine( url );
		}

		public static void Frame()
		{
			Send( "FixedUpdate" );
			foreach( GameObject o in GameObject.all )
			{
				Rigidbody r = o.GetComponent<Rigidbody>();
				if( r != null )
				{
					o.transform.position = o.transform.position + r.velocity*Time.deltaTime;
				}
			}
			Time.time += Time.deltaTime;
			Send( "Update" );
			GUI.screen.Clear();
			Send( "OnGUI" );
			GUI.clicked = null;
			if( next >= 0 )
			{
				loadedLevel = next;
				next = -1;
				GameObject.all.Clear();
				scenes[loadedLevel]();
				Send( "OnLevelWasLoaded" );
				Send( "Start" );
			}
		}

		static void Send( string methodName )
		{
			foreach( GameObject o in GameObject.all )
			{
				o.SendMessage( methodName );
			}
		}
	}
}
