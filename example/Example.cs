/*
 * Prints whether Score.instance is the Score component added to a new GameObject, then whether
 * Audio has an instance before Audio.instance is read and after its OnDisable is called.
 */
#:project ../SingletonComponent.csproj
using UnityEngine;

var placed = new GameObject().AddComponent(typeof(Score));
Console.WriteLine($"Score.instance is the placed one: {Score.instance == placed}");
Console.WriteLine($"Audio.HasInstance(): {Audio.HasInstance()}");
Console.WriteLine($"Audio.instance made, named {Audio.instance.gameObject.name}");
Audio.instance.OnDisable();
Console.WriteLine($"after OnDisable: {Audio.HasInstance()}");

class Score : SingletonComponent<Score> { }

class Audio : SingletonComponentSelf<Audio> { }
