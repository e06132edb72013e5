/*
 * Holds one feature kind of type FSFEATURE paired with a double value, both freely readable and
 * writable.
 */
namespace ALRATO.IA.Feature
{
    public class FeatureObject
    {
        private FSFEATURE featureTyp;
        private double featureValue;

        /// <summary>
        /// The value starts at 0.0 when only the kind is given, so an unset feature reads as zero.
        /// </summary>
        public FeatureObject(FSFEATURE featureTyp)
        {
            this.featureTyp = featureTyp;
            this.featureValue = 0.0;
        }

        public FeatureObject(FSFEATURE featureTyp, double featureValue)
        {
            this.featureTyp = featureTyp;
            this.featureValue = featureValue;
        }

        public FSFEATURE FeatureTyp
        {
            get
            {
                return this.featureTyp;
            }
            set
            {
                this.featureTyp = value;
            }
        }

        public double FeatureValue
        {
            get
            {
                return this.featureValue;
            }
            set
            {
                this.featureValue = value;
            }
        }
    }
}
