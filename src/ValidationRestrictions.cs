/*
 * Static validation methods with the signature that CustomValidationAttribute calls: each takes
 * the value and a ValidationContext and returns ValidationResult.Success or a failure. The two AVS
 * checks use reflection to read an AVSType property from the object being validated and require a
 * non-blank value only when that type matches. RequiredGuid rejects blank input and an empty Guid.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.ComponentModel.DataAnnotations;


namespace QuadeRio.Shared
{
    public class RequiredOnAVSFull
    {
        /// <summary>
        /// Fails with "Could not find AVS Type" when the validated object's type has no AVSType
        /// property. When AVSType's string form is exactly "Full" (case-sensitive), a null value or
        /// an all-whitespace string fails with a null message tied to this member's name;
        /// non-string values pass once non-null. Any other AVSType, including null, passes.
        /// Example: AVSType "Full" with value "  " fails, while AVSType "full" with the same value
        /// passes.
        /// </summary>
        public static ValidationResult Validate(object value, ValidationContext validationContext)
        {
            List<string> memberNames = new List<string> { validationContext.MemberName };

            if (validationContext == null)
            {
                throw new System.ArgumentNullException("validationContext");
            }

            PropertyInfo avsTypeProperty = validationContext.ObjectType.GetProperty("AVSType");

            if (avsTypeProperty == null)
            {
                return new ValidationResult("Could not find AVS Type");
            }
            else
            {
                var avsTypeValue = avsTypeProperty.GetValue(validationContext.ObjectInstance);

                if(avsTypeValue?.ToString() == "Full")
                {
                    if (value == null)
                    {
                        return new ValidationResult(null, memberNames);
                    }

                    var val = value as string;

                    if (val != null)
                    {
                        if (val.Trim().Length == 0)
                        {
                            return new ValidationResult(null, memberNames);
                        }
                    }

                }

            }
            

            return ValidationResult.Success;


        }


    }

    public class RequiredOnAVSFullMini
    {
        /// <summary>
        /// Same rule as RequiredOnAVSFull, but AVSType "Mini" also triggers the requirement; for
        /// example, AVSType "Mini" with a null value fails, and every other type passes.
        /// </summary>
        public static ValidationResult Validate(object value, ValidationContext validationContext)
        {
            List<string> memberNames = new List<string>();
            memberNames.Add(validationContext.MemberName);

            if (validationContext == null)
            {
                throw new System.ArgumentNullException("validationContext");
            }

            PropertyInfo avsTypeProperty = validationContext.ObjectType.GetProperty("AVSType");

            if (avsTypeProperty == null)
            {
                return new ValidationResult("Could not find AVS Type");
            }
            else
            {
                var avsTypeValue = avsTypeProperty.GetValue(validationContext.ObjectInstance);

                if (avsTypeValue?.ToString() == "Full" || avsTypeValue?.ToString() == "Mini")
                {
                    if (value == null)
                    {
                        return new ValidationResult(null, memberNames);
                    }

                    var val = value as string;

                    if (val != null)
                    {
                        if (val.Trim().Length == 0)
                        {
                            return new ValidationResult(null, memberNames);
                        }
                    }

                }

            }


            return ValidationResult.Success;


        }


    }


    public class RequiredGuid
    {
        /// <summary>
        /// Converts the value to text and fails when it is null, whitespace, or equal to the text
        /// of Guid.Empty, so an unset string field and a default Guid are both rejected; the
        /// failure has no message and no member names.
        /// </summary>
        public static ValidationResult Validate(object value, ValidationContext validationContext)
        {

            var val = value?.ToString();

            if (String.IsNullOrWhiteSpace(val) || val == Guid.Empty.ToString())
            {
                return new ValidationResult(null);
            }

            return ValidationResult.Success;
        }
    }
}
