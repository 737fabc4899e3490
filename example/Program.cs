/*
 * Drives PlayerMovement without Unity: each command-line argument is one frame holding a time, a
 * mouse x, a mouse y and then flags or tags. Each frame runs FixedUpdate, adds gravity when off is
 * given, moves the player by velocity, sends trigger messages and Update, then prints positions
 * and texts.
 */
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

var player = new GameObject();
var body = new Rigidbody();
var movement = new PlayerMovement { gameObject = player, cam = new(), camDist = 10, speed = 5, timeText = new(), startText = new() { text = "Click to start" } };
player.components = [movement, body];
void Send(string message, params object[] arguments) => typeof(PlayerMovement).GetMethod(message, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(movement, arguments);
Send("Start");
foreach (var frame in args)
{
    var words = frame.Split(' ');
    // Time.time starts at 0, so a first frame of 0.5 gives a deltaTime of 0.5.
    Time.deltaTime = float.Parse(words[0]) - Time.time;
    Time.time = float.Parse(words[0]);
    Input.mousePosition = new(float.Parse(words[1]), float.Parse(words[2]));
    Input.leftButton = words.Contains("click");
    Send("FixedUpdate");
    if (words.Contains("off")) body.velocity += new Vector3(0, -9.81f * Time.deltaTime, 0);
    player.transform.position += body.velocity * Time.deltaTime;
    // Every word from the fourth on becomes a tag, click and off included.
    foreach (var tag in words[3..]) Send("OnTriggerEnter", new Collider { tag = tag });
    Send("Update");
    Console.WriteLine($"{player.transform.position} {movement.cam.transform.position} {(movement.startText.destroyed ? "" : movement.startText.text)} {movement.timeText.text?.Replace('\n', ' ')}");
}
