namespace ReinforcementResults {
    
    
    /// <summary>
    /// REXDReinfWall.
    /// </summary>
    internal class WallReinforcementResults : REX.Common.REXResults {

        public double PrimaryValue;

        public double SecondaryValue;
        
        /// <summary>
        /// Регистрация нового объекта.
        /// </summary>
        public WallReinforcementResults(REX.Common.REXExtension Ext) : 
                base(Ext) {
            this.VersionCurrent = 1;
        }
        
        /// <summary>
        /// Установка пользовательских свойств по умолчанию для разных систем единиц.
        /// </summary>
        /// <param name="REXUnitsSystemType">Тип системы единиц измерения.</param>
        protected override void OnSetDefaults(Autodesk.REX.Common.REXUnitsSystemType REXUnitsSystemType) {

            if (REXUnitsSystemType == Autodesk.REX.Common.REXUnitsSystemType.REXUnitsSystemType_ImperialUnits) { //Установка значений для системы английских единиц.

                this.PrimaryValue = 0.0;
                this.SecondaryValue = 0.0;
            } //Конец условия для системы английских единиц.
            if (REXUnitsSystemType == Autodesk.REX.Common.REXUnitsSystemType.REXUnitsSystemType_Metric) { //Установка значений для метрической системы единиц.

                this.PrimaryValue = 0.0;
                this.SecondaryValue = 0.0;
            } //Конец условия для метрической системы единиц.
        }
        
        /// <summary>
        /// Сохранение свойств.
        /// </summary>
        /// <param name="BinaryWriter">Объект потока двоичных данных для записи свойств.</param>
        /// <returns>Флаг выполнения операции.</returns>
        protected override bool OnSave(ref System.IO.BinaryWriter BinaryWriter) {
            BinaryWriter.Write(this.PrimaryValue);
            BinaryWriter.Write(this.SecondaryValue);
            return true;
        }
        
        /// <summary>
        /// Загрузка свойств.
        /// </summary>
        /// <param name="BinaryReader">Объект потока двоичных данных для чтения свойств.</param>
        /// <returns>Флаг выполнения операции.</returns>
        protected override bool OnLoad(ref System.IO.BinaryReader BinaryReader) {
            if (this.VersionLoaded >= 1) {

                this.PrimaryValue = BinaryReader.ReadDouble();
                this.SecondaryValue = BinaryReader.ReadDouble();
            }
            return true;
        }
    }
}

namespace CheckDigits {

    internal class CheckDigitCalculator {

        private long[] digitCodes;

        public CheckDigitCalculator() {
            this.digitCodes = 
                    new long[] {
                            1243,
                            3417,
                            5661,
                            7839,
                            9952,
                            9825,
                            7681,
                            5434,
                            3272,
                            1168};
        }

        public string ComputeCheckValue(long number, string alphabet) {
            string numberText = number.ToString();
            string codeText = null;

            int distance;

            int index = 0;

            int position;

            for (; (index < numberText.Length); index = (index + 1)) {
                position = int.Parse(numberText.Substring(index, 1));
                codeText = (codeText + this.digitCodes[position].ToString());
            }

            int[] codeDigits = new int[codeText.Length];

            index = 0;

            for (; (index < codeText.Length); index = (index + 1)) {
                codeDigits[index] = int.Parse(codeText.Substring(index, 1));
            }

            string mapped = null;

            position = 0;

            index = 0;

            for (; (index < codeText.Length); index = (index + 1)) {
                int accumulator = 1;
                for (int inner = 0; (inner <= index); inner = (inner + 1)) {
                    accumulator = (accumulator + ((accumulator * codeDigits[inner]) % alphabet.Length));
                }

                accumulator = (accumulator + position);
                position = (System.Math.Abs(accumulator) % alphabet.Length);
                mapped = (mapped + alphabet[position]);
            }

            int checksum = 11;
            char first = alphabet[0];
            index = 0;
            for (; (index < mapped.Length); index = (index + 1)) {
                char current = mapped[index];
                distance = System.Math.Abs((current - first));
                checksum = (checksum + ((((distance * distance) * distance) + (alphabet.Length * (distance * distance))) + (mapped.Length * distance)));
            }

            string result = checksum.ToString();

            return result;
        }
    }
}

namespace ElementModels {

    internal struct ElementSet2 {

        public RebarData.RebarSnapshot[] Snapshots;
    }
}
