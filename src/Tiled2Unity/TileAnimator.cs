namespace Tiled2Unity
{
    using UnityEngine;

    /// <summary>
    /// This component will dynamically turn on and off the Mesh Renderer based on the TotalAnimationTime.
    /// It is used to animation tiles in Tiled2Unity.
    /// </summary>
    public class TileAnimator : MonoBehaviour
    {
        public float StartTime = -1.0f;
        public float Duration = -1.0f;
        public float TotalAnimationTime = -1.0f;

        private float timer;
        private MeshRenderer meshRenderer;

        private void Awake()
        {
            this.meshRenderer = this.GetComponent<MeshRenderer>();
        }

        private void Start()
        {
            this.timer = 0.0f;
        }

        private void Update()
        {
            this.timer += Time.deltaTime;

            // This wraps the timer back into one cycle and expects a positive TotalAnimationTime.
            // With a cycle of 2 and a timer of 2.5, the timer becomes 0.5.
            while (this.timer > this.TotalAnimationTime)
            {
                this.timer -= this.TotalAnimationTime;
            }

            // The tile is drawn only while the wrapped timer is in [StartTime, StartTime +
            // Duration). For example, StartTime 0.5 and Duration 0.25 show it from 0.5 up to 0.75.
            this.meshRenderer.enabled = (this.timer >= this.StartTime && this.timer < (this.StartTime + this.Duration));
        }
    }
}
