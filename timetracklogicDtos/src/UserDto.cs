using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace time.track.logic.Dtos
{
    public class UserDto
    {
        [Key]
        public Guid IdUsers { get; set; } // Id referenco ao User
        public string Name { get; set; } // Nome do Utilizador
        public string Email { get; set; } // Email do Utilizador
        public string Username { get; set; } // username para acesso
        public string UsernameAD { get; set; } // username para acesso se tiver onfigurado autenticacao por AD
        public string Password { get; set; }
        public bool Active { get; set; } // Se esta ativo
        public string Phone { get; set; } //Telemovel do Utilizador
        public Guid IdEmployees { get; set; }
        public bool AutomaticApproval { get; set; }
        public bool ChangePasswordNextLogin { get; set; } // Para informar o utilizador para mudar a password.

        public int AdminApproval { get; set; } // Se eh para aprovar as horas do admin

        [NotMapped]
        public bool AdminApprovalBool { get; set; } // Se eh para aprovar as horas do admin

        public bool Need2FA { get; set; }
        public bool AllReasonsAvailable { get; set; }
        public bool AllScalesAvailable { get; set; }
        public bool AllSectorsAvailable { get; set; }
        public bool AllowCloseTasks { get; set; } // Se eh para acesso na tarefa
        public bool ShowAllTasks { get; set; } // Se eh para acesso na tarefa
        public bool ShowAllSectorOnSectorsAddMovements { get; set; }
        public bool NotAppearOnSectorsAddMovements { get; set; }

        [NotMapped]
        public DateTime? CreatedAt { get; set; }
        [NotMapped]
        public DateTime? UpdatedAt { get; set; }
        [NotMapped]
        public DateTime? DeletedAt { get; set; }

        [NotMapped]
        public string RefreshToken { get; set; }
        [NotMapped]
        public string AccessToken { get; set; }
        [NotMapped]
        public int ExpireInSeconds { get; set; }
        [NotMapped]
        public string Client { get; set; }
    }
}
