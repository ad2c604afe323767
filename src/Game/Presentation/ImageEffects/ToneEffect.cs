/*
 * Blends the camera image toward sundown, night and sunrise color grades according to a
 * time-of-day value between 0 and 1. On each rendered frame, OnRenderImage takes the time from the
 * shared static TimeOfDay01 unless OverrideTimeOfDayVisuals is set. It evaluates one influence
 * curve per period and weights each period's settings by that curve value, and whatever weight
 * remains goes to a white day tone. The blended values are published as global shader properties,
 * and the night influence and night-light delays are copied into public statics. The tone material
 * is applied only when the periods' combined weight is above 0.01.
 */
namespace Game.Presentation.ImageEffects
{
    using UnityEngine;
    using UnityStandardAssets.ImageEffects;

    [ExecuteInEditMode]
    [RequireComponent(typeof(Camera))]
    public class ToneEffect : PostEffectsBase
    {
        public Color Sundown_Tone = Color.yellow;
        public Color Sundown_HighlightsTone = Color.white;
        [Range(0.0f, 1.0f)]
        public float Sundown_Saturation;
        [Range(0.0f, 1.0f)]
        public float Sundown_Intensity = 1.0f;
        [Range(0.0f, 1.0f)]
        public float Sundown_Luminance;
        public AnimationCurve Sundown_TimeOfInfluence;

        public Color Night_Tone = Color.blue;
        public Color Night_HighlightsTone = Color.white;
        [Range(0.0f, 1.0f)]
        public float Night_Saturation;
        [Range(0.0f, 1.0f)]
        public float Night_Intensity = 1.0f;
        [Range(0.0f, 1.0f)]
        public float Night_Luminance;
        public AnimationCurve Night_TimeOfInfluence;
        [Range(0.0f, 2.0f)]
        public float NightLightMinDelay = 0.4f;
        [Range(0.0f, 3.0f)]
        public float NightLightMaxDelay = 0.6f;
        /// <summary>
        /// Both statics are overwritten on every rendered frame from the instance delay fields.
        /// </summary>
        public static float GlobalNightLightMinDelay = 0.4f;
        public static float GlobalNightLightMaxDelay = 0.6f;

        public Color Sunrise_Tone = Color.yellow;
        public Color Sunrise_HighlightsTone = Color.white;
        [Range(0.0f, 1.0f)]
        public float Sunrise_Saturation;
        [Range(0.0f, 1.0f)]
        public float Sunrise_Intensity = 1.0f;
        [Range(0.0f, 1.0f)]
        public float Sunrise_Luminance;
        public AnimationCurve Sunrise_TimeOfInfluence;

        public bool OverrideTimeOfDayVisuals;
        [Range(0.0f, 1.0f)]
        public float TimeOfDay;
        [Range(0.0f, 1.0f)]
        public static float TimeOfDay01;

        public static float NightInfluence = 0.0f;

        /// <summary>
        /// The day period adds only tone and highlights, with no intensity, saturation or luminance
        /// term.
        /// </summary>
        private Color _dayTone = Color.white;
        private Color _dayHighlightsTone = Color.white;

        private float _luminance = 0.0f;
        private float _daySaturation = 0.0f;
        private float _dayInfluence = 1.0f;
        private float _intensity;

        private Color _tone = Color.blue;
        private Color _highlightsTone = Color.white;
        private float _saturation = 0.0f;
        private float _sundownInfluence = 0.0f;
        private float _nightInfluence = 0.0f;
        private float _sunriseInfluence = 0.0f;
        private float _totalInfluence = 0.0f;

        public Shader ToneShader;
        private Material _toneMaterial;

        private void Awake()
        {
            Shader.SetGlobalInt("ADN_TintExtras", 1);
        }

        public override bool CheckResources()
        {
            CheckSupport(false);

            // The current material is passed in and the result is reassigned, because the helper
            // may return either that material or a new one.
            _toneMaterial = CheckShaderAndCreateMaterial(ToneShader, _toneMaterial);
            if (!isSupported)
            {
                ReportAutoDisable();
            }

            return isSupported;
        }

        [ImageEffectOpaque]
        private void OnRenderImage(RenderTexture source, RenderTexture destination)
        {
            // When resources are unavailable, the frame is copied unchanged so the camera still
            // produces output.
            if (!CheckResources())
            {
                Graphics.Blit(source, destination);
                return;
            }

            if (OverrideTimeOfDayVisuals == false)
                TimeOfDay = TimeOfDay01;
            _sundownInfluence = Sundown_TimeOfInfluence.Evaluate(TimeOfDay);
            NightInfluence = _nightInfluence = Night_TimeOfInfluence.Evaluate(TimeOfDay);
            _sunriseInfluence = Sunrise_TimeOfInfluence.Evaluate(TimeOfDay);

            // The curves are not normalised. For example, sundown 0.3 and night 0.5 give a total
            // of 0.8 and a day weight of 0.2. A total above 1 makes the day weight negative, which
            // subtracts white from the blend.
            _totalInfluence = _sundownInfluence + _nightInfluence + _sunriseInfluence;

            GlobalNightLightMinDelay = NightLightMinDelay;
            // This keeps the global max at least equal to the min. For example, a min of 0.5 and a
            // max of 0.3 publish a max of 0.5.
            if (NightLightMaxDelay > NightLightMinDelay)
                GlobalNightLightMaxDelay = NightLightMaxDelay;
            else
                GlobalNightLightMaxDelay = NightLightMinDelay;
            _dayInfluence = 1.0f - _totalInfluence;

            _tone = _dayTone * _dayInfluence + Sunrise_Tone * _sunriseInfluence + Night_Tone * _nightInfluence + Sundown_Tone * _sundownInfluence;
            _highlightsTone = _dayHighlightsTone * _dayInfluence + Sunrise_HighlightsTone * _sunriseInfluence + Night_HighlightsTone * _nightInfluence + Sundown_HighlightsTone * _sundownInfluence;
            // Intensity, saturation and luminance have no day term, so all three fall toward zero
            // as the day weight nears 1.
            _intensity = Sunrise_Intensity * _sunriseInfluence + Night_Intensity * _nightInfluence + Sundown_Intensity * _sundownInfluence;
            _saturation = Sunrise_Saturation * _sunriseInfluence + Night_Saturation * _nightInfluence + Sundown_Saturation * _sundownInfluence;
            _luminance = Sunrise_Luminance * _sunriseInfluence + Night_Luminance * _nightInfluence + Sundown_Luminance * _sundownInfluence;

            // These are global properties, so any shader reading these names receives them, not
            // just the tone material.
            Shader.SetGlobalColor("ADN_Tone", _tone);
            Shader.SetGlobalColor("ADN_HighlightsTone", _highlightsTone);
            Shader.SetGlobalFloat("ADN_Intensity", _intensity);
            Shader.SetGlobalFloat("ADN_Saturation", _saturation);
            Shader.SetGlobalFloat("ADN_Lightness", _luminance);

            // The globals above are still updated when the pass is skipped. Only the material blit
            // depends on the 0.01 threshold.
            if (_totalInfluence > 0.01f)
            {
                Graphics.Blit(source, destination, _toneMaterial);
            }
            else
                Graphics.Blit(source, destination);
        }
    }
}
