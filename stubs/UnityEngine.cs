// Stand-in for Unity, its Input System and UI, and a start that runs the robot.
global using Vector3 = System.Numerics.Vector3;
using System.Reflection;
using UnityEngine;
using UnityEngine.InputSystem;

InputAction move = new(), turn = new(), dampen = new();
var robot = new RobotController { rb = new(), score = new(), speed = 2, turnSpeed = 1,
    input = new() { actions = { ["move"] = move, ["turn"] = turn, ["dampen"] = dampen } } };
robot.SendMessage("Start");
while (Console.ReadLine() is string line) {
    var f = Array.ConvertAll(line.Split(' '), float.Parse);
    move.value = new Vector2 { x = f[0], y = f[1] };
    turn.value = f[2];
    dampen.value = f[3];
    robot.SendMessage("Update");
    robot.SendMessage("FixedUpdate");
    if (f.Length > 4) robot.SendMessage("OnCollisionEnter", new Collision { gameObject = new() { layer = (int)f[4] } });
    Console.WriteLine($"{robot.rb.velocity} {robot.rb.angularVelocity} {robot.score.text}");
}

namespace UnityEngine {
    public class MonoBehaviour {
        public void SendMessage(string name, params object[] args) =>
            GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(this, args);
    }
    public struct Vector2 { public float x, y; }
    public class Rigidbody { public Vector3 velocity, angularVelocity; }
    public class GameObject { public int layer; }
    public class Collision { public GameObject gameObject; }
    /// <summary>
    /// deltaTime is fixed at 0.25 seconds in this stub, while Unity sets it to each frame's real
    /// duration.
    /// </summary>
    public class Time { public static float deltaTime = 0.25f; }
    public class Debug { public static void Log(object message) => Console.WriteLine(message); }
}

namespace UnityEngine.UI {
    public class Text { public string text; }
}

namespace UnityEngine.InputSystem {
    public class InputAction {
        public object value;
        public T ReadValue<T>() => (T)value;
    }
    public class InputActionAsset : Dictionary<string, InputAction> {
        /// <summary>
        /// A missing name throws KeyNotFoundException in this stub, unlike Unity, which returns
        /// null.
        /// </summary>
        public InputAction FindAction(string name) => this[name];
    }
    public class PlayerInput { public InputActionAsset actions = new(); }
}
