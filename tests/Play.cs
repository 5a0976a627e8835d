using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The engine stand-in's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>Each test plays on a save file of its own, and fails if a script logged an exception.</summary>
    public abstract class Play : IDisposable
    {
        readonly string prefs = Path.Combine(Path.GetTempPath(), "gra-" + Guid.NewGuid() + ".json");

        protected Play()
        {
            Host.Reset();
            Environment.SetEnvironmentVariable("PLAYERPREFS_PATH", prefs);
        }

        /// <summary>Starts the game as the player does and waits for the main menu.</summary>
        protected static void Start()
        {
            Player.Start();
            Player.Wait(1.3f);
        }

        /// <summary>Presses a menu button and waits for the scene and its 0.2 s button lockout.</summary>
        protected static void Go(string button)
        {
            Player.Click(button);
            Player.Wait(0.3f);
        }

        protected static Gra Gra { get { return Gra.Instance; } }

        protected static string Scene { get { return SceneManager.GetActiveScene().name; } }

        protected static bool PetShown { get { return PetController.Instance.gameObject.activeSelf; } }

        protected static int Count<T>() { return Host.Objects.Count(go => go.activeInHierarchy && go.GetComponent<T>() != null); }

        protected static T The<T>(string path) { return Player.Find(path).GetComponent<T>(); }

        public void Dispose()
        {
            File.Delete(prefs);
            Assert.Empty(Host.Exceptions);
        }
    }
}
