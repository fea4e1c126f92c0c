using System.Linq;
using LanriDor;
using Vrf.Persistence.Data;

namespace Vrf.Persistence.DataConverters
{
    /// <summary>
    /// The class sets properties and fields of systems, that loaded after version 2.1 and 2.2, because 
    /// there are some acception of principles for these version.
    /// </summary>
    public static class PrincipleSystemsDataConverter
    {
        /// <summary>
        /// Only schematic systems saved with persistence version below 8 are upgraded, in place.
        /// </summary>
        public static void ConvertPrincipleSystems(ProjectData projectData)
        {
            var principlesSystemsDataAfter2250 =
                projectData.Systems.OfType<SystemPrincipleData>()
                    .Where(s => s.PersistenceVersion < 8);
            foreach (var principlesSystemDataAfter2250 in principlesSystemsDataAfter2250)
            {
				DefineIncreasingPipesForV21V22Principle(principlesSystemDataAfter2250);
            }
        }

        /// <summary>
        ///5	2.2	5	Povolit nastavení zvětšování potrubí na jednotlivých HBC.  
		///Poprvé se tato hlavička objeví v 2.1.0.5 a 2.2.0.5
		///Od této verze je možné nastavit každý HBC na zvětšování potrubí. Jakákoliv změna se dělá ve vlastnostech potrubí.  
		///Potrubí, které jde přímo ze solonoidu je zvětšovací v závislosti na tom, zda je aktuální HBC s více než 2 odbočkami zvětšovací nebo ne.
		///Pokud ne, tak zvětšovací není. Případně je.
        ///Potrubí, které jde z HBC je nastaveno na zvětšovací ve výchozím stavu vždy, a pokud vede do 
        ///potrubí s jednou nebo dvěma odbočkami, tak uživatel to musí opravit.
		/// </summary>
		/// <remarks>Все дополнительные условия нижеуказанного метода получены по опыту разработки трех ревизий VRF. Строка с "//5	2.2	5" определяет принцип до 2.2.0.5 и повторный из 2.2.0.5.</remarks>
        private static void DefineIncreasingPipesForV21V22Principle(SystemPrincipleData principleSystemData)
        {

            #region Определение всех трубок, где оборудованием являются только соленоиды

            // A pipe between two solenoids becomes increasing only when both have 4 slots; fewer
            // slots leave the flag as it was.
            var pipesBeetweenTwoSolenoidsPrinciple =
                principleSystemData.Items.OfType<PipeData>().Where(pipe => pipe.FirstConnectedItem is SolenoidData && pipe.SecondConnectedItem is SolenoidData);

            foreach (var pipe in pipesBeetweenTwoSolenoidsPrinciple)
            {
                var firstSolenoidData = pipe.FirstConnectedItem as SolenoidData;
                var secondSolenoidData = pipe.SecondConnectedItem as SolenoidData;
                // Looks up each solenoid in the catalogue by id; the result is not null-checked.
                var firstSolenoid = TSApplication.Instance.TALVATOData.GetSVKDataObjectbyId(firstSolenoidData.Id);
                var secondSolenoid = TSApplication.Instance.TALVATOData.GetSVKDataObjectbyId(secondSolenoidData.Id);
                if (firstSolenoid.SlotsQty == 4 && secondSolenoid.SlotsQty == 4)
                {
                    pipe.IsIncreasingPipe = true;
                }
            }

            #endregion

            #region Определение трубок, выходящих непосредственно из HBC

            // Headers are those marked as from the start or with more than three connected pipes.
            var headers =
                principleSystemData.Items.OfType<PipeBranchData>()
                    .Where(
                        h =>
                        h.IsHeaderFromStart ||
                        principleSystemData.Items.OfType<PipeData>().Where(p => p.FirstConnectedItem == h || p.SecondConnectedItem == h).Count() > 3);
            foreach (var header in headers)
            {
                #region получение трубок, непосредственно выходящих из HBC и соединяющихся с SolenoidData

                var pipesFromTheHeader = principleSystemData.Items.OfType<PipeData>().Where(p => p.FirstConnectedItem == header || p.SecondConnectedItem == header);

                #endregion

                #region В проекты после версии 2.1.0.5 и 2.2.0.5 переносить с установкой в конце свойства IsIncreasingPipe

                // Each pipe from such a header becomes increasing when the solenoid on either end
                // has 4 slots; earlier true values are never cleared.
                foreach (var pipeData in pipesFromTheHeader)
                {
                    if (pipeData.FirstConnectedItem is SolenoidData && TSApplication.Instance.TALVATOData.GetSVKDataObjectbyId((pipeData.FirstConnectedItem as SolenoidData).Id).SlotsQty == 4)
                    {
                        pipeData.IsIncreasingPipe = true;
                    }
                    if (pipeData.SecondConnectedItem is SolenoidData && TSApplication.Instance.TALVATOData.GetSVKDataObjectbyId((pipeData.SecondConnectedItem as SolenoidData).Id).SlotsQty == 4)
                    {
                        pipeData.IsIncreasingPipe = true;
                    }
                }
                
                #endregion

            }

            #endregion
        }
    }
}
