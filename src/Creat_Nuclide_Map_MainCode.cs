/*
 * Declares two nested value types of Creat_Nuclide_Map that hold data only and have no methods:
 * Data_Save, a wide record of flags, numbers, strings and arrays, and Lab_Labor, a pair of
 * strings. Because both are structs, assigning or passing one copies its fields, but the arrays
 * inside a copy still point at the same array objects as the original, so writing an element
 * through one copy shows in the other.
 */
using Unity.Mathematics;
using UnityEngine;
using UnityEngine.UI;

public partial class Creat_Nuclide_Map : MonoBehaviour
{
    /// <summary>
    /// In a default Data_Save every bool is false, every number is zero, and every string and array
    /// is null. No array has a fixed length here, and nothing here keeps related arrays the same
    /// length.
    /// </summary>
    public struct Data_Save
    {
        #region 数据存储专用结构体
        public bool stable;
        public bool HasUser_Value;
        public int IT_Decay, EC_Decay, SF_Decay, B_Decay, p_Decay, Alpha_Decay, n_Decay, A, Z, n, gs_Levels;
        public string Name;
        public bool is_isomers, Stable_isomer;
        public string isomers;
        public bool Unclear_Isomer;
        public int Isomer1_Location, Isomer2_Location;
        public bool Has_Mass_Data, Has_HalfT_Data, Has_Ex_Data;
        public string Mass_dMass;
        public double double_Mass;
        public double double_MassError;
        public int dMass_Length;
        public string HalfT_dT, Ex_dEx;
        public bool BindingEnergy_Read;
        public string BindingEnergy_A, BindingEnergyA_Error;
        public string Mass, dMass;
        public double Exc, ExcError;
        public string Orig, half_life, Halflife_Error, Halflife_Unit, Jpi, Ensdf_year, Discovery;
        public bool Has_Discover;
        public string DecayMode;
        public int isomers_number;
        public bool Extrapolated, PrimaryIon, SecondaryIon;
        public int MassDegree, ComeIon_A, ComeIon_Z, ComeIon_Location;
        public bool Internal_Transition;
        public string Data_Device;
        /// <summary>
        /// Source_Weight holds doubles while str_Source_Weight holds strings. The struct does not
        /// keep the two in step, so whatever fills one has to fill the other.
        /// </summary>
        public double[] Source_Weight;
        public string[] str_Source_Weight, Data_source, Data_source_Value, Data_source_nsr;
        public int Data_source_nsr_Number;
        public string Data_Device_source;
        /// <summary>
        /// These are two-dimensional arrays whose bounds are chosen wherever they are created.
        /// Until then they are null, and indexing them throws.
        /// </summary>
        public string[,] Source_paper_Value, Source_paper, Source_paper_Mark;
        public int Source_Number;
        public int[] Paper_Number;

        //以下用于单粒子衰变能的核数据
        public bool Has_ReadSingleParticleData;
        public bool Has_SnData, Has_SpData, Has_Q_alphaData, Has_Q_BetaData, Has_Q_EpData, Has_Q_Beta_nData;
        public bool Cloud_Sn, Cloud_Sp, Cloud__Q_alpha, Cloud_Q_Beta, Cloud_Q_Ep, Cloud_Q_Beta_n;
        public string Sn, Sn_Error;
        public string Sp, Sp_Error;
        public string Q_alpha, Q_alpha_Error;
        public string Q_Beta, Q_Beta_Error;
        public string Q_Ep, Q_Ep_Error;
        public string Q_Beta_n, Q_Beta_n_Error;

        //以下用于跨过双粒子衰变临界能的参数
        public bool Has_ReadBiParticleData;
        public bool Has_S2nData, Has_S2pData, Has_Q_2BetaData;
        public bool Has_VnpData;
        /// <summary>
        /// Vnp and Delta3n values and errors are float, while the mass values above are double or
        /// string. Moving a value between them changes its precision.
        /// </summary>
        public float Vnp_Value, VnpError;
        public bool Has_Delta3nData;
        public float Delta3n_Value, Delta3n_Error;
        public bool Cloud_S2n, Cloud_S2p, Cloud_Q_2Beta;
        public string S2n, S2p, Q_2Beta;

        //以下用于理论数据
        public bool[] Has_TheroyMode;
        public string[] TheroyMass;
        public double[] TheroyDeltaMass;
        public bool Has_FRDM12_Mass;
        public string FRDM12_Mass;
        public double FRDM12_Delta_Mass;
        public bool Has_HFB27_Mass;
        public string HFB27_Mass;
        public double HFB27_Delta_Mass;
        public bool Has_KTUY05_Mass;
        public string KTUY05_Mass;
        public double KTUY05_Delta_Mass;
        public bool Has_DZ28_Mass;
        public string DZ28_Mass;
        public double DZ28_Delta_Mass;
        public bool Has_WS4_Mass;
        public string WS4_Mass;
        public double WS4_Delta_Mass;
        public bool Has_RMF_Mass;
        public string RMF_Mass;
        public double RMF_Delta_Mass;
        public bool Has_ETFSI_2_Mass;
        public string ETFSI_2_Mass;
        public double ETFSI_2_Delta_Mass;
        public bool Has_FRDM95_Mass;
        public string FRDM95_Mass;
        public double FRDM95_Delta_Mass;

        //以下用于用户调整自定义参数

        public float ME_User, Sn_User, Sp_User, S2n_User, S2p_User;
        public float MEError_User, SnError_User, S2nError_User, SpError_User, S2pError_User;
        public float Delta3n_User, Delta3nError_User;

        //以下用于粒子束流剖面核素
        public bool MainBeam_Ion;
        public bool Target_Ion;
        public bool Fragment_Ion;
        public bool Possible_Ion;
        public bool NewNucleus;

        public double Total_IonProductionRate, Total_IonProductionExp;

        //一次数据收集，二级的数据收集，以及来源数据的表格制作
        //第一部分，提取束流的主要信息
        public int Degree_IonProdRate;
        //第二部分，提取出各个电荷态的占比情况
        public int[] PossibleIon_Charge;
        public double[] PossibleReT;
        public double[] PossibleReT_Sigma;

        /// <summary>
        /// Four separate arrays, each null until created, with no length tied to Charge_Number
        /// inside the struct.
        /// </summary>
        public double[] IonProductionRate, IonProduction_Exp, TotalIonTransmission, OveralChargeRatio;
        public int Charge_Number;
        #endregion
    }
    /// <summary>
    /// Holds only two strings, both null by default.
    /// </summary>
    public struct Lab_Labor
    {
        public string Lab, Laboratory;
    }
}
