using System;

namespace time.track.logic.Dtos
{
	public class ReasonDto
	{
		public Guid IdReasons { get; set; } = Guid.NewGuid();
		public string Name { get; set; } = string.Empty;
		public string Abbreviation { get; set; } = string.Empty; // De momento é usado na grelha anual para alocar um dia a este motivo pela baixo letra da abreviatura
		public string Description { get; set; } = string.Empty;
		public string Code { get; set; } = "1"; // Utilizado para motivos personalizados (da empresa)

		public string BackColor { get; set; } = "White";
		public string TextColor { get; set; } = "Blue";
		public int WorkDays { get; set; } = 1;
		public int MinDuration { get; set; }
		public int MaxDuration { get; set; }
		public int CalendarDays { get; set; }

		// NOVO
		public int NeedContingent { get; set; }        // Necessita de contingente
		public int CountAbsenteeism { get; set; }

		// ALTERADO
		public int AddToEffectiveHours { get; set; } = 1;    // Adiciona às horas efectivas
		public int DiscountFromExpectedHours { get; set; } // Desconta das horas previstas
		public int AdjustFixedPeriod { get; set; }        // Acerto ao período fixo
		public int SeparateFixedPeriod { get; set; }        // Separa do período fixo

		// OK
		public int DiscountFromPackageHours { get; set; }
		public int DiscountFromVacations { get; set; }
		public int CountAsPresence { get; set; }
		public int CountToMealAllowance { get; set; }

		// NOVO
		public bool DiscountFromSalary { get; set; }
		public bool JustifiedAbsences { get; set; }
		public bool DiscountMealAllowance { get; set; }
		public bool CountBalanceReport { get; set; }

		// OLD
		public bool CountToEffectiveHours { get; set; } = true;

		public bool IsExported { get; set; } = true; // Se é exportado
		public bool DiscountBalanceReport { get; set; }        // Desconta no relatório de saldo

		public bool DiscountFromCompensatoryBreak { get; set; }

		public int DiscountFromVacationsNextYear { get; set; }

		public int ShowInVacations { get; set; }

		public int BackColorYellowExportGerhup { get; set; }

		public string BackColorWhenMovements { get; set; } = "White";
		public string TextColorWhenMovements { get; set; } = "Blue";

		public int DifferentColorsWhenMovements { get; set; }
		public int AlertsWhenMovements { get; set; }

		public bool AllowEditHours { get; set; }

		public bool StandardReason { get; set; }
		public int NumberOfApprovalsRequired { get; set; }
		public int MinDurationMinutes { get; set; }
		public int MaxDurationMinutes { get; set; }
		public bool GroupOnExport { get; set; }
		public bool ExportedInDays { get; set; }
		public bool DeleteVacationDay { get; set; }
		public bool MandatoryAddJustificationDocument { get; set; }
		public bool AbsenceTimeIsAddedToTheEffectiveHoursColumn { get; set; }
		public bool AddAbsencesOnHolidaysIfHaveSchedule { get; set; }
		public bool CountAsDayOff { get; set; }

		public bool AllSuperiorLevels { get; set; } = true; // Se true, aprova todos os superiores, se false só os custom listados
		public string CustomApprovalLevels { get; set; } = string.Empty; // Lê os levels definidos nesta string se a primeira for false
	}
}
