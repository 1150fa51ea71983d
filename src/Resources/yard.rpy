# Placeholder: stands for the translated script yard.rpy.
