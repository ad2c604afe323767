/*
 * Checks the tone image effect on a camera in a started game. A helper sets the global time of
 * day, renders the camera and returns its target texture, whose drawnWith field shows which
 * material drew the frame. The tests compare the shader globals the effect sets with weighted
 * mixes of its sundown and night settings. They also check when the frame is only copied and how
 * the night light delay globals are set.
 */
using System;
using System.IO;
using Example;
using Game.Presentation.ImageEffects;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class ToneEffectTests
    {
        public ToneEffectTests()
        {
            Scenes.StartGame();
        }

        [Fact]
        public void ASundownFrameSetsTheWeightedTonesAndIsDrawnWithTheToneMaterial()
        {
            // Resetting the global to 0 first shows that creating the effect sets it to 1.
            Shader.SetGlobalInt("ADN_TintExtras", 0);
            ToneEffect tone = Scenes.CreateToneCamera(Shader.Find("Hidden/ToneEffect"));
            Assert.Equal(1, Shader.GetGlobalInt("ADN_TintExtras"));

            RenderTexture frame = Render(tone, 0.8f);

            float sundown = 0.5f;
            float night = 0.2f;
            // At time of day 0.8 the expected weights are 0.5 sundown and 0.2 night, leaving 0.3
            // for white. So the tone is white*0.3 + sundown*0.5 + night*0.2.
            float day = 1.0f - sundown - night;
            AssertColor(Color.white * day + tone.Sundown_Tone * sundown + tone.Night_Tone * night, Shader.GetGlobalColor("ADN_Tone"));
            AssertColor(Color.white * day + tone.Sundown_HighlightsTone * sundown + tone.Night_HighlightsTone * night, Shader.GetGlobalColor("ADN_HighlightsTone"));
            Assert.Equal(tone.Sundown_Intensity * sundown + tone.Night_Intensity * night, Shader.GetGlobalFloat("ADN_Intensity"), 4);
            Assert.Equal(tone.Sundown_Saturation * sundown + tone.Night_Saturation * night, Shader.GetGlobalFloat("ADN_Saturation"), 4);
            Assert.Equal(tone.Sundown_Luminance * sundown + tone.Night_Luminance * night, Shader.GetGlobalFloat("ADN_Lightness"), 4);
            Assert.Equal(night, ToneEffect.NightInfluence, 4);
            Assert.Equal("Hidden/ToneEffect", frame.drawnWith.shader.name);
        }

        [Fact]
        public void DaylightIsAPlainCopy()
        {
            ToneEffect tone = Scenes.CreateToneCamera(Shader.Find("Hidden/ToneEffect"));

            RenderTexture frame = Render(tone, 0.5f);

            // Null means this render replaced the stale marker with a plain copy rather than
            // drawing with the tone material.
            Assert.Null(frame.drawnWith);
            AssertColor(Color.white, Shader.GetGlobalColor("ADN_Tone"));
            Assert.Equal(0.0f, Shader.GetGlobalFloat("ADN_Intensity"));
        }

        [Fact]
        public void WithoutAShaderTheFrameIsCopiedThroughAndTheEffectReportsItselfDisabled()
        {
            ToneEffect tone = Scenes.CreateToneCamera(null);
            StringWriter log = new StringWriter();
            TextWriter console = Console.Out;
            // Console output is captured so the disabled-effect message can be checked, and the
            // finally block restores it even if rendering throws.
            Console.SetOut(log);

            RenderTexture frame;
            try
            {
                frame = Render(tone, 0.75f);
            }
            finally
            {
                Console.SetOut(console);
            }

            Assert.Null(frame.drawnWith);
            Assert.Contains("has been disabled", log.ToString());
        }

        [Fact]
        public void TheNightLightMaximumDelayIsNeverBelowTheMinimum()
        {
            ToneEffect tone = Scenes.CreateToneCamera(Shader.Find("Hidden/ToneEffect"));

            Render(tone, 0.5f);
            Assert.Equal(new[] { 0.5f, 1.5f }, new[] { ToneEffect.GlobalNightLightMinDelay, ToneEffect.GlobalNightLightMaxDelay });
            tone.NightLightMaxDelay = 0.3f;
            Render(tone, 0.5f);
            // A maximum of 0.3 is below the 0.5 minimum, so the global maximum is raised to equal
            // the minimum.
            Assert.Equal(new[] { 0.5f, 0.5f }, new[] { ToneEffect.GlobalNightLightMinDelay, ToneEffect.GlobalNightLightMaxDelay });
        }

        [Fact]
        public void OverriddenVisualsFollowTheirOwnTimeOfDay()
        {
            ToneEffect tone = Scenes.CreateToneCamera(Shader.Find("Hidden/ToneEffect"));
            tone.OverrideTimeOfDayVisuals = true;
            // With the override on, the effect's own 0.75 wins over the 0.5 passed to Render and
            // gives the pure sundown tone.
            tone.TimeOfDay = 0.75f;

            RenderTexture frame = Render(tone, 0.5f);

            Assert.Equal(0.75f, tone.TimeOfDay);
            AssertColor(tone.Sundown_Tone, Shader.GetGlobalColor("ADN_Tone"));
            Assert.NotNull(frame.drawnWith);
        }

        private static RenderTexture Render(ToneEffect tone, float timeOfDay)
        {
            Camera camera = tone.GetComponent<Camera>();
            // The stale material marks the target before every render, so whatever drawnWith holds
            // afterwards comes from this render.
            camera.targetTexture.drawnWith = new Material(Shader.Find("Stale"));
            ToneEffect.TimeOfDay01 = timeOfDay;
            camera.Render();
            return camera.targetTexture;
        }

        private static void AssertColor(Color expected, Color actual)
        {
            // Each channel is compared within 1e-4 to absorb float rounding in the weighted sums.
            Assert.Equal(new[] { expected.r, expected.g, expected.b, expected.a }, new[] { actual.r, actual.g, actual.b, actual.a }, (x, y) => Math.Abs(x - y) < 1e-4f);
        }
    }
}
